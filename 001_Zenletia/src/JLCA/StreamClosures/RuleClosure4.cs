/*
 * Matches a nested s-expression against layered functor patterns and returns streams of binding
 * frames, where the empty stream means no match. MatchFunctor checks the outer functor and hands
 * its arguments to a segment matcher. That matcher tries each split point of the list,
 * interleaving the first successful result with a promise that resumes the search. Deeper levels
 * repeat this shape through MatchCallFunctor, MatchPatternFunctor and MatchPatternParts, each
 * extending the frame with addBinding. ifmethod and the GenericInternalFunction and GenericPromise
 * objects re-enter this class by integer label to continue work that was deferred.
 */
namespace Zenletia.JLCA.StreamClosures
{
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
	public partial class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// Dispatches a numeric label to the expression for that branch. A label that matches no
		/// case leaves rtrn null and returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable rtrn = null;
			switch (label)
			{
				case 4197:
				{
					rtrn = Globals.FALSE;
					break;
				}

				case 4198:
				{
					// Builds nested argument lists with cross and consFunc, then applies variables
					// looked up in env. The resulting stream is flatmapped with labels 4196 and
					// 4195, which are both cases of this same switch.
					rtrn = env.lookupVariable(SymbolCatalog.m52534).apply(env.lookupVariable(SymbolCatalog.z153049).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53054).apply(env.lookupVariable(SymbolCatalog.z153055).apply(env.lookupVariable(SymbolCatalog.m53056).apply(env.lookupVariable(SymbolCatalog.z153057).apply(env.lookupVariable(SymbolCatalog.z152839).apply(((Sexp)RuntimeConstants.StringText).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp)RuntimeConstants.One).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153059).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.m53056).apply(env.lookupVariable(SymbolCatalog.z152839).apply(((Sexp)RuntimeConstants.StringText).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153059).cross(Compound.consFunc, ((Sexp)RuntimeConstants.One).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4196, 4195, this, env, globals));
					break;
				}

				case 4200:
				{
					rtrn = Globals.FALSE;
					break;
				}

				case 4199:
				{
					rtrn = Globals.TRUE;
					break;
				}

				case 4195:
				{
					rtrn = Globals.FALSE;
					break;
				}

				case 4196:
				{
					// Applies looked-up functions to empty argument lists (Compound.nil) and to
					// lists built from their results, then wraps everything in one more
					// application.
					rtrn = env.lookupVariable(SymbolCatalog.m52534).apply(env.lookupVariable(SymbolCatalog.m53050).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153051).apply(env.lookupVariable(SymbolCatalog.m53052).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153053).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
					break;
				}

				case 4193:
				{
					rtrn = Globals.TRUE;
					break;
				}

				case 4194:
				{
					rtrn = Globals.FALSE;
					break;
				}
			}

			return rtrn;
		}

		/// <summary>
		/// An empty list yields no frames. Otherwise the head must match MatchFunctor, starting
		/// from an empty frame, and label 46 carries the tail, env and globals into the
		/// continuation.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 46, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a list of exactly one element, binding that element and returning the
		/// extended frame as a single result. Both an empty list and a longer one give the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153043, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check means the expression does not have the expected
			// functor. In that case no argument matching is attempted.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m53082);
			if (exp != null)
			{
				return MatchArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// seg is bound into cframe once, before the loop, and setEnd then moves its end on that
		/// same object. As a result the binding always covers iseg up to the current start. For (a
		/// b c) the tries begin at a, then b, then c, with segments (), (a) and (a b).
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Holds the frame as it was before the segment binding. The resuming promise gets this
			// earlier frame rather than the one carrying this call's segment.
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m52448, seg));
			while (exp != Compound.nil)
			{
				if ((evlexp = MatchEachElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Returns only the first position that matches. The promise captures exp, iseg
					// and oframe under label 45, so matches at later positions can be produced
					// lazily and interleaved.
					return evlexp.interleave(new GenericPromise(this, 45, new object[] { exp, iseg, oframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}

			// Once exp reaches nil, MatchEachElement returns the empty stream. This final try
			// therefore never produces a frame.
			return MatchEachElement(exp, cframe, env, globals);
		}

		public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Label 44 passes the tail of the list to the continuation, which runs on each
				// frame that MatchCallFunctor produces.
				return MatchCallFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 44, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchElementList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Follows the same split-point search as MatchSegmentSequence, one level deeper. It uses
		/// its own segment symbol and label 43 for resuming.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z152449, seg));
			while (exp != Compound.nil)
			{
				if ((evlexp = MatchOneElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return evlexp.interleave(new GenericPromise(this, 43, new object[] { exp, iseg, oframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}

			// On nil this call returns the empty stream, just as the final try in
			// MatchSegmentSequence does.
			return MatchOneElement(exp, cframe, env, globals);
		}

		public Flowable MatchOneElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchPatternFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 42, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds a segment running from exp to the end of the list, so every remaining element is
		/// captured. This binding never fails; iseg is not used.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153155, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}

		public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153069);
			if (exp != null)
			{
				return MatchPatternParts(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Needs at least three elements. The first two are bound directly, and any shorter list
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchPatternParts(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53050, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53034, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			if (exp != Compound.nil)
			{
				// Binds the third element, then keeps the frame only if CheckMatchResult2's test
				// accepts it. Any elements after the third go to the label 41 continuation.
				return CheckMatchResult2(BindExpression2(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 41, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTriplePattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Length() must be exactly 3, so both shorter and longer lists are rejected. The three
			// elements are then bound in order, and the extended frame is returned.
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153049, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z153065, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m53066, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The cast to Frame relies on every non-empty matchresult being a single frame, which
		/// BindExpression2 does guarantee. The test runs in env extended by that frame.
		/// </summary>
		public Flowable CheckMatchResult2(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				Flowable rs = null;
				rs = TestEnvironmentBinding(env.adjoin((Frame)matchresult), globals);
				if (rs == KStream.theEmptyStream)
				{
					rs = KStream.theEmptyStream;
				}
				else if (rs.isSingletonStream())
				{
					// A singleton result other than FALSE counts as success and passes the
					// candidate frame through unchanged, while FALSE discards it.
					if (rs != Globals.FALSE)
					{
						rs = matchresult;
					}
					else
					{
						rs = KStream.theEmptyStream;
					}
				}
				else
				{
					// A test that yields several results is flatmapped with label 40, which keeps
					// matchresult so each result can be related back to the candidate frame.
					rs = rs.flatmap(new GenericInternalFunction(this, 40, new object[] { matchresult }));
				}

				return rs;
			}
		}

		public Flowable TestEnvironmentBinding(Environment env, Globals globals)
		{
			// Looks up one function and applies it to two looked-up values, the first of which is
			// the symbol that BindExpression2 binds.
			return env.lookupVariable(SymbolCatalog.m53042).apply(env.lookupVariable(SymbolCatalog.z153041).cross(Compound.consFunc, env.lookupVariable(SymbolCatalog.z153093).cross(Compound.consFunc, Compound.nil)), null, globals);
		}

		public Flowable BindExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z153041, exp));
			return cframe;
		}

		public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z153129);
			if (exp != null)
			{
				return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchCallSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Follows the same split-point search as the other segment matchers, with ExecuteClosure
		/// as the per-position step and label 39 for resuming.
		/// </summary>
		public Flowable MatchCallSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable evlexp = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m53126, seg));
			while (exp != Compound.nil)
			{
				if ((evlexp = ExecuteClosure(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return evlexp.interleave(new GenericPromise(this, 39, new object[] { exp, iseg, oframe, env, globals }));
				}
				exp = exp.cdr;
				seg.setEnd(exp);
			}

			return ExecuteClosure(exp, cframe, env, globals);
		}
	}
}
