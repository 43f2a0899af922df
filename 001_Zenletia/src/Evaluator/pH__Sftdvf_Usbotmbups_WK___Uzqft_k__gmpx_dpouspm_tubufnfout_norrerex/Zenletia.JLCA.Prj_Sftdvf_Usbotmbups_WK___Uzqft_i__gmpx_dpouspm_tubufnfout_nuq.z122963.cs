/*
 * Rewrites segment-valued expressions for the evaluator through four closures selected by
 * closureid. The first merges two segments pairwise into an accumulated result. The second builds
 * an empty segment. The third rebuilds a PercentTempBlock form after passing its init expressions
 * through FixForInitsExps. The fourth handles one init at a time, removing an argument-free
 * PercentConst element from a FieldsDeclMarker form. apply matches the argument list into a Frame,
 * adjoins the first frame to the closure's environment and evaluates the body, which calls other
 * values looked up by symbol (Segment, AppendSegment, FixForInitsExps and others). ifmethod and
 * call are re-entered by integer label for multi-step tests and lazy continuations, and a failed
 * match is signalled by KStream.theEmptyStream.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	using StatementSymbols = Zenletia.Evaluator.FlowControlStatements.StatementSymbols;
	/// <summary> Global closures defined in this module</summary>
	public class ForInitClosures:ClosureAtom
	{
		/// <summary>
		/// Holds the branch bodies of the union, reached by label through the ifinternalfunction
		/// objects built in SegmentsUnionBody and in these cases; each ifinternalfunction gets two
		/// labels, and every case runs in an environment that already binds Segments1, Segments2
		/// and Result.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 2593: 
					// Paired with 2594 (which returns Result) in SegmentsUnionBody; tests whether
					// Segments1 is empty and chains the pair 2590 and 2589.
					result = env.lookupVariable(StatementSymbols.EmptySegmentQuery).apply(env.lookupVariable(StatementSymbols.Segments1).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2590, 2589, this, env, globals));
					break;
				
				case 2594: 
					result = env.lookupVariable(StatementSymbols.Result);
					break;
				
				case 2591: 
					// Paired with 2592 on the first test of SegmentsUnionBody.
					result = Globals.FALSE;
					break;
				
				case 2592: 
					// Tests whether Segments2 is empty as well, after the Segments1 test in
					// SegmentsUnionBody.
					result = env.lookupVariable(StatementSymbols.EmptySegmentQuery).apply(env.lookupVariable(StatementSymbols.Segments2).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				
				case 2589: 
					// Tests whether Segments2 is empty and chains the pair 2588 and 2587.
					result = env.lookupVariable(StatementSymbols.EmptySegmentQuery).apply(env.lookupVariable(StatementSymbols.Segments2).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2588, 2587, this, env, globals));
					break;
				
				case 2590: 
					// Builds one Segment from Result's elements followed by Segments2's elements;
					// 2588 does the same with Segments1.
					result = env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Result).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.Segments2).cross(Compound.appendFunc, Compound.nil)), null, globals);
					break;
				
				case 2587: 
					// Uses TRUE as the test value for the last pair, so the choice between 2586
					// and 2585 does not depend on the segments.
					result = Globals.TRUE.flatmap(new ifinternalfunction(2586, 2585, this, env, globals));
					break;
				
				case 2588: 
					result = env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Result).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.Segments1).cross(Compound.appendFunc, Compound.nil)), null, globals);
					break;
				
				case 2585: 
					result = Globals.FALSE;
					break;
				
				case 2586: 
					// Recursive step: calls SegmentsUnion on the SegmentRest of both segments,
					// with a new result holding Result's elements followed by AppendSegment of the
					// two SegmentFirst values. Example: Segments1 = [a, b], Segments2 = [c, d],
					// Result = [r] lead to SegmentsUnion([b], [d], Segment(r, AppendSegment(a,
					// c))).
					result = env.lookupVariable(StatementSymbols.SegmentsUnion).apply(env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.Segments1).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentRest).apply(env.lookupVariable(StatementSymbols.Segments2).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.Result).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.AppendSegment).apply(env.lookupVariable(StatementSymbols.SegmentFirst).apply(env.lookupVariable(StatementSymbols.Segments1).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.SegmentFirst).apply(env.lookupVariable(StatementSymbols.Segments2).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
					break;
				}
			return result;
		}
		
		public Flowable MatchSegmentsUnionArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Exactly three arguments are bound, in order, to Segments1, Segments2 and Result; any
			// other count gives the empty stream, so apply falls back.
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Binding(StatementSymbols.Segments1, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(StatementSymbols.Segments2, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(StatementSymbols.Result, exp.car));
				exp = exp.cdr;
				return frame;
				
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable SegmentsUnionBody(Environment env, Globals globals)
		{
			return env.lookupVariable(StatementSymbols.EmptySegmentQuery).apply(env.lookupVariable(StatementSymbols.Segments1).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2592, 2591, this, env, globals)).flatmap(new ifinternalfunction(2594, 2593, this, env, globals));
		}
		
		public Flowable MatchEmptySegmentArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// Matches only a single SegmentAtom whose isEmpty() holds; a non-segment or a
				// non-empty segment fails.
				if (!(exp.car is SegmentAtom) || !((SegmentAtom) exp.car).isEmpty())
					return KStream.theEmptyStream;
				else
					return frame;
				
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EmptySegmentBody(Environment env, Globals globals)
		{
			// Applies Segment to an empty argument list.
			return env.lookupVariable(StatementSymbols.Segment).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchPercentTempBlockArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The match descends one level per method: one argument, which is a SegmentAtom
			// holding exactly one element, whose functor is PercentTempBlock; the elements after
			// the functor become InitExps.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchPercentTempBlockSegment(exp.car, frame, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPercentTempBlockSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchPercentTempBlockSingle(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPercentTempBlockSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchPercentTempBlockFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPercentTempBlockFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result from the functor check is cast to Compound, and its cdr holds the
			// block's arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentTempBlock)) != null)
				return MatchPercentTempBlockRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPercentTempBlockRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindInitExps(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindInitExps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// InitExps is a SegmentAtom running from exp to nil, so the whole init list stays one
			// segment.
			cframe = cframe.addBinding(new Binding(StatementSymbols.InitExps, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable PercentTempBlockBody(Environment env, Globals globals)
		{
			// Splices InitExps into a Segment and passes it to FixForInitsExps, splices that
			// result into a new PercentTempBlock form, and wraps the form as a one-element
			// Segment. Example: a block over [i1, i2] gives
			// Segment(PercentTempBlock(...FixForInitsExps(Segment(i1, i2)))).
			return env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.PercentTempBlock).apply(env.lookupVariable(StatementSymbols.FixForInitsExps).apply(env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.InitExps).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable MatchFixForInitsArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFixForInitsSegment(exp.car, frame, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFixForInitsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchFirstInit(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstInit(Compound exp, Frame cframe, Environment env, Globals globals)
		{

            // An empty segment fails here, so this closure matches only when at least one init
            // remains; FirstInit takes the first element and RestInits the rest, which may be
            // empty.
            if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(StatementSymbols.FirstInit, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestInits(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindRestInits(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.RestInits, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		
		public Flowable FixForInitsBody(Environment env, Globals globals)
		{
			(env.defineVariable(StatementSymbols.FixedFirstInit ,FixFirstInit(env, globals))).forceAllSolutions();
			// FixedFirstInit is defined in env, with forceAllSolutions called on the define
			// result, before the lookup here; the result is AppendSegment of
			// Segment(FixedFirstInit) and FixForInitsExps over the remaining inits, so the inits
			// are walked one at a time.
			return env.lookupVariable(StatementSymbols.AppendSegment).apply(env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.FixedFirstInit).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(StatementSymbols.FixForInitsExps).apply(env.lookupVariable(StatementSymbols.Segment).apply(env.lookupVariable(StatementSymbols.RestInits).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable FixFirstInit(Environment env, Globals globals)
		{
			// getHead takes the first value of the FirstInit binding.
			Sexp expr = env.lookupVariable(StatementSymbols.FirstInit).getHead();
			Flowable cframe = null;
            Frame result = PairFrame.nil;
            // The FieldsDeclMarker shape is tried first; only the first frame is used, which comes
            // from the leftmost PercentConst element because MatchS1Segment scans left to right.
            if ((cframe = MatchFieldsDecl(expr, result, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(cframe.getHead() as Frame);
				// Rebuilds FieldsDeclMarker from S1 and S2, leaving the PercentConst element out.
				// Example: FieldsDeclMarker(a, b, P, c), with P an argument-free PercentConst
				// form, gives S1 = [a, b], S2 = [c] and returns FieldsDeclMarker(a, b, c).
				return env.lookupVariable(StatementSymbols.FieldsDeclMarker).apply(env.lookupVariable(StatementSymbols.S1Atom).cross(Compound.appendFunc, env.lookupVariable(StatementSymbols.S2Atom).cross(Compound.appendFunc, Compound.nil)), null, globals);
			}
			else if ((cframe = BindXAtom(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(cframe.getHead() as Frame);
				// BindXAtom binds any expression, so a FirstInit of any other shape is returned as
				// it was.
				return env.lookupVariable(StatementSymbols.XAtom);
			}
			else
				return Globals.FALSE;
		}
		
		public Flowable BindXAtom(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(StatementSymbols.XAtom, expr));
			return cframe;
		}
		
		public Flowable MatchFieldsDecl(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.FieldsDeclMarker)) != null)
				return MatchFieldsDeclRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchFieldsDeclRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchS1Segment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchS1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// aframe keeps the frame without S1, so the deferred retry can bind a fresh S1 of its
			// own.
			Frame aframe = cframe;
			Flowable result = null;
			SegmentAtom aiseg = new SegmentAtom(iseg, exp);
			// aiseg starts empty (start and end both at exp). It is the same object the frame
			// holds, so each setEnd in the loop widens the S1 that is already bound.
			cframe = cframe.addBinding(new Binding(StatementSymbols.S1Atom, aiseg));
            // The comma increment moves exp first and then passes the new exp to setEnd, so S1
            // always ends just before the element being tested.
            for (; exp != Compound.nil; exp = exp.cdr, aiseg.setEnd(exp))
			{
				if ((result = MatchPercentConstAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
                    // On a hit, the current split is returned at once, interleaved with a promise
                    // (call label 1) that resumes the search one element later; later splits are
                    // computed only if the stream is read further.
                    return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, aframe, env, globals }));
				}
			}
			// exp is nil here, so this returns the empty stream: no PercentConst element was
			// found.
			return MatchPercentConstAt(exp, cframe, env, globals);
		}
		
		public Flowable MatchPercentConstAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// A hit yields cframe, and flatmap then runs call label 0, which binds S2 to
				// everything after the matched element.
				return MatchPercentConst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchS2Rest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindS2Atom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindS2Atom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 runs from exp to nil, so it holds every element after the PercentConst one,
			// possibly none.
			cframe = cframe.addBinding(new Binding(StatementSymbols.S2Atom, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
		
		public Flowable MatchPercentConst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, StatementSymbols.PercentConst)) != null)
				return MatchPercentConstArgs(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPercentConstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// PercentConst matches only when no arguments follow the functor.
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// Label 0 continues a PercentConst hit; arg is the frame that hit produced.
					result = MatchS2Rest((Compound) state[0], arg as Frame, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// Label 1 is the deferred retry: it restarts the scan just past the previous
					// hit, from the frame saved before S1 was bound.
					result = MatchS1Segment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					// Labels 2 and 3 are the deferred bodies for CallXOperator calls. The first
					// frame of arg is adjoined to this closure's environment and stored in
					// InternalFunction.addjoinresult before the body runs.
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = FixForInitsBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
					result = PercentTempBlockBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
			return result;
		}
		
		/// <summary> Closure identifier</summary>
		private int closureid = 0;
		
		/// <summary> Creates a Closure just by storing eid as the closure identifier</summary>
		/// <param name="cid">eid for this closure
		/// </param>
		/// <param name="env">the environment
		/// </param>
		/// <param name="globals">the globals
		/// </param>
		public ForInitClosures(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable realargs = null; // the actual arguments
			// closureid selects the match-and-body pair; for a value outside 0 to 3 no case runs,
			// and null is returned.
			switch (closureid)
			{
				
				case 3: 
					realargs = MatchSegmentsUnionArgs(args, env, globals);
					
					// Only the first matching frame is adjoined; the SegmentsUnion and
					// EmptySegment bodies run at once whatever exp is.
					if (realargs != KStream.theEmptyStream)
						result = SegmentsUnionBody(env.adjoin(realargs.getHead() as Frame), globals);
					
					break;
				
				case 2: 
					realargs = MatchEmptySegmentArgs(args, env, globals);
					if (realargs != KStream.theEmptyStream)
						result = EmptySegmentBody(env.adjoin(realargs.getHead() as Frame), globals);
					break;
				
				case 1: 
					realargs = MatchPercentTempBlockArgs(args, env, globals);
					if (realargs != KStream.theEmptyStream)
					{
						// With CallXOperator as exp, the body is deferred through call label 3 and
						// run per frame of realargs; otherwise it runs at once on the first frame.
						if (exp != StatementSymbols.CallXOperator)
							result = PercentTempBlockBody(env.adjoin(realargs.getHead() as Frame), globals);
						else
							result = realargs.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				
				case 0: 
					realargs = MatchFixForInitsArgs(args, env, globals);
					if (realargs != KStream.theEmptyStream)
					{
						if (exp != StatementSymbols.CallXOperator)
							result = FixForInitsBody(env.adjoin(realargs.getHead() as Frame), globals);
						else
							result = realargs.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				}
			// After a failed match, a CallXOperator call yields the empty stream and a SymbolAtom
			// exp is returned itself. Anything else, null included, raises UnknownErrorException,
			// with "Out of the language" as the message when exp is null.
			if (realargs == KStream.theEmptyStream)
			if (exp == StatementSymbols.CallXOperator)
				result = KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				result = exp;
			else
				throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
			return result;
		}
		
	}
}
