/*
 * Matches nested list expressions against a fixed pattern made of a ComSymbols.PercentClass form
 * with its PercentExtends, PercentImplements and PercentEmbeddedComments parts, binding variables
 * such as NameAtom, Rest, Body and the string segments into frames. Each matcher takes the
 * expression, the current frame, the environment and globals, and returns a stream of extended
 * frames: KStream.theEmptyStream means no match, and a bare Frame stands for one result. Segment
 * variables are bound to a SegmentAtom whose end moves forward one cell at a time, so the shortest
 * span is tried first. When the next element matches, its results are interleaved with a
 * GenericPromise that carries the loop state, so longer spans are tried lazily. Per-element
 * continuations are chained with flatmap through GenericInternalFunction objects chosen by a
 * numeric call id, and RewriteComMigrated uses the segment matchers to rebuild the ComMigrated
 * variable.
 */
namespace Zenletia.JLCA.ComInteropRules
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using streams = Zenletia.Kablok.Runtime.evaluator.streams;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.matcher;
	
	
	public partial class AlternativeClosure : atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element. For example, (X) binds ProgId to X and
		/// yields the extended frame as the single result, while () or (X Y) yield the empty
		/// stream.
		/// </summary>
		public streams.Flowable BindProgId(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((object)exp == (object)compounds.Compound.nil) && (object)exp.cdr == (object)compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.ProgId, (streams.Flowable)exp.car));
				return cframe;
			}
			return streams.KStream.theEmptyStream;
		}
		//----------other methods---------------
		public streams.Flowable MatchPercentClass(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from wfeFunctorCheckExpression means no match; otherwise its result is
			// treated as a compound whose cdr is the argument list.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentClass)) != null)
				return this.MatchClassArguments(((compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first argument to NameAtom, then hands the remaining arguments to
		/// MatchRestSegment as both the current position and the segment start, so Rest begins
		/// empty. An empty argument list fails because a name is required.
		/// </summary>
		public streams.Flowable MatchClassArguments(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ComSymbols.NameAtom, (streams.Flowable)exp.car));
				exp = exp.cdr;
			}
			else
				return streams.KStream.theEmptyStream;
			return this.MatchRestSegment(exp, exp, cframe, env, globals);
		}
		public streams.Flowable MatchRestSegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame from before Rest is bound is kept, so the deferred alternative resumes
			// from that frame rather than from the one carrying this Rest binding.
			Frame tmpFrame = cframe;
			streams.Flowable result = null;
			// The segment starts empty because start and end are both iseg. The loop update moves
			// exp one cell and then sets the end to it, so for (a b c) Rest covers (), (a) and (a
			// b) in turn. The full span is tried after the loop, where MatchExtendsElement on nil
			// always yields the empty stream.
			atoms.SegmentAtom sAtom = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ComSymbols.Rest, (streams.Flowable)sAtom));
			for (; (object)exp != (object)compounds.Compound.nil; exp = exp.cdr, sAtom.setEnd(exp))
			{
				// At the first position where the following element matches, those results come
				// first, interleaved with a promise holding this position, iseg and the
				// pre-binding frame under call id 26.
				if ((object)(result = this.MatchExtendsElement(exp, cframe, env, globals)) != (object)(streams.KStream.theEmptyStream))
				{
					streams.Flowable flow = result;
					AlternativeClosure target = this;
					int callId = 26;
					Object[] args = new object[]{exp, iseg, tmpFrame, env, globals};
					return flow.interleave((streams.Forzable)new GenericPromise(target, callId, args));
				}
			}
			return this.MatchExtendsElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the head against the PercentExtends pattern, then feeds each resulting frame to
		/// continuation 25 together with the tail, so the rest of the list is matched once per
		/// alternative. An empty list fails.
		/// </summary>
		public streams.Flowable MatchExtendsElement(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)compounds.Compound.nil)
			{
				streams.Flowable flow = this.MatchPercentExtends(exp.car, cframe, env, globals);
				AlternativeClosure target = this;
				int callId = 25;
				Object[] args = new object[]{exp.cdr, env, globals};
				return flow.flatmap((streams.InternalFunction)new GenericInternalFunction(target, callId, args));
			}
			return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchExtendsElement, but uses the PercentImplements pattern and
		/// continuation 24.
		/// </summary>
		public streams.Flowable MatchImplementsElement(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)compounds.Compound.nil)
			{
				streams.Flowable flow = this.MatchPercentImplements(exp.car, cframe, env, globals);
				AlternativeClosure target = this;
				int callId = 24;
				Object[] args = new object[]{exp.cdr, env, globals};
				return flow.flatmap((streams.InternalFunction)new GenericInternalFunction(target, callId, args));
			}
			return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Body takes a shortest-first prefix of the list, and whatever follows must match as a
		/// list made only of embedded-comments elements.
		/// </summary>
		public streams.Flowable MatchBodyWithComments(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchBodySegment(exp, exp, cframe, env, globals);
		}
		public streams.Flowable MatchBodySegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Shortest-first like MatchRestSegment, with the pre-binding frame saved for the
			// deferred alternative under call id 23.
			Frame tmpFrame = cframe;
			streams.Flowable result = null;
			atoms.SegmentAtom sAtom = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ComSymbols.Body, (streams.Flowable)sAtom));
			for (; (object)exp != (object)compounds.Compound.nil; exp = exp.cdr, sAtom.setEnd(exp))
			{
				if ((object)(result = this.MatchEmbeddedCommentsList(exp, cframe, env, globals)) != (object)(streams.KStream.theEmptyStream))
				{
					streams.Flowable flow = result;
					AlternativeClosure target = this;
					int callId = 23;
					Object[] args = new object[]{exp, iseg, tmpFrame, env, globals};
					return flow.interleave((streams.Forzable)new GenericPromise(target, callId, args));
				}
			}
			return this.MatchEmbeddedCommentsList(exp, cframe, env, globals);
		}
		public streams.Flowable MatchEmbeddedCommentsList(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchEmbeddedCommentsSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy and deterministic, unlike the other segment binders: it consumes consecutive
		/// matching elements and continues directly while each match yields one frame. The for
		/// update only moves the segment end, and exp is advanced inside the body after a match.
		/// </summary>
		public streams.Flowable MatchEmbeddedCommentsSegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			streams.Flowable result = null;
			atoms.SegmentAtom sAtom = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ComSymbols.EmbeddedComments, (streams.Flowable)sAtom));
			for (; (object)exp != (object)compounds.Compound.nil; sAtom.setEnd(exp))
			{
				if ((object)(result = this.MatchEmbeddedCommentsElement(exp.car, cframe, env, globals)) != (object)(streams.KStream.theEmptyStream))
				{
					exp = exp.cdr;
					// A single result frame is taken directly. With several frames, the remaining
					// list is continued for each frame through flatmap with call id 22.
					if (result.isSingletonStream())
					{
						cframe = (Frame)result.getHead();
					}
					else
					{
						streams.Flowable flow = result;
						AlternativeClosure target = this;
						int callId = 22;
						Object[] args = new object[]{exp, iseg, env, globals};
						return flow.flatmap((streams.InternalFunction)new GenericInternalFunction(target, callId, args));
					}
				}
				else
				{
					// The first non-matching element ends the run, and because exp is then non-nil
					// the end check fails. The whole list must therefore consist of matching
					// elements: (c1 c2) binds EmbeddedComments to (c1 c2) when both match, while
					// (c1 x) fails.
					return this.MatchEmbeddedCommentsEnd(exp, cframe, env, globals);
				}
			}
			return this.MatchEmbeddedCommentsEnd(exp, cframe, env, globals);
		}
		public streams.Flowable MatchEmbeddedCommentsElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return this.MatchPercentEmbeddedComments(exp, cframe, env, globals);
		}
		public streams.Flowable MatchEmbeddedCommentsEnd(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the list is exhausted, returning the frame as the sole result.
			if ((object)exp == (object)compounds.Compound.nil)
				return cframe;
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchPercentEmbeddedComments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentEmbeddedComments)) != null)
				return this.MatchEmbeddedComArguments(((compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchEmbeddedComArguments(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// If EmbeddedCom is already bound in this frame from an earlier match, the arguments
			// must repeat that segment; otherwise they are bound fresh.
			if ((object)cframe.getValue(ComSymbols.EmbeddedCom) != null)
				return this.MatchBoundEmbeddedCom(exp, cframe, env, globals);
			else
				return this.BindEmbeddedComSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// MatchEmbeddedComSegmentEnd succeeds only on nil, so no span shorter than the whole
		/// argument list can match. For example, (a b) binds EmbeddedCom to (a b), and () binds an
		/// empty segment.
		/// </summary>
		public streams.Flowable BindEmbeddedComSegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpFrame = cframe;
			streams.Flowable result = null;
			atoms.SegmentAtom sAtom = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ComSymbols.EmbeddedCom, (streams.Flowable)sAtom));
			for (; (object)exp != (object)compounds.Compound.nil; exp = exp.cdr, sAtom.setEnd(exp))
			{
				if ((object)(result = this.MatchEmbeddedComSegmentEnd(exp, cframe, env, globals)) != (object)(streams.KStream.theEmptyStream))
				{
					streams.Flowable flow = result;
					AlternativeClosure target = this;
					int callId = 21;
					Object[] args = new object[]{exp, iseg, tmpFrame, env, globals};
					return flow.interleave((streams.Forzable)new GenericPromise(target, callId, args));
				}
			}
			return this.MatchEmbeddedComSegmentEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the arguments item by item with equalp against the bound segment. Example:
		/// bound (a b) matches (a b) but not (a) or (a c), and (a b c) fails in
		/// MatchBoundEmbeddedComEnd because an argument is left over.
		/// </summary>
		public streams.Flowable MatchBoundEmbeddedCom(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			compounds.Compound endMFirst = null;
			compounds.Compound endMRest = null;
			Sexp actualSegment = cframe.getBinding(ComSymbols.EmbeddedCom).firstValue();
			// A binding that is not a SegmentAtom raises an exception instead of yielding a
			// non-match.
			if (actualSegment is atoms.SegmentAtom)
			{
				atoms.SegmentAtom s = (atoms.SegmentAtom) actualSegment;
				endMFirst = s.getEnd();
				endMRest = s.getStart();
			}
			else
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			// endMRest walks from the segment's start and stops on reaching the segment's end held
			// in endMFirst; running out of arguments first fails.
			for (; (object)endMRest != (object)endMFirst; endMRest = endMRest.cdr, exp = exp.cdr)
			{
				if ((object)exp != (object)compounds.Compound.nil)
				{
					if (!exp.car.equalp(endMRest.car))
					{
						return streams.KStream.theEmptyStream;
					}
				}
				else
					return streams.KStream.theEmptyStream;
			}
			return this.MatchBoundEmbeddedComEnd(exp, cframe, env, globals);
		}
		public streams.Flowable MatchBoundEmbeddedComEnd(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)compounds.Compound.nil)
				return cframe;
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchEmbeddedComSegmentEnd(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)compounds.Compound.nil)
				return cframe;
			else
				return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Dispatches to MatchImplementsArguments when the functor check succeeds.
		/// </summary>
		public streams.Flowable MatchPercentImplements(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentImplements)) != null)
				return this.MatchImplementsArguments(((compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchImplementsArguments(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindThirdString(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The PercentImplements arguments are not inspected: ThirdString is bound to the whole
		/// argument list as a segment from its first cell to nil, so this always yields one frame.
		/// </summary>
		public streams.Flowable BindThirdString(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ComSymbols.ThirdString, (streams.Flowable)(new atoms.SegmentAtom(exp, (compounds.Compound)compounds.Compound.nil))));
		}
		/// <summary>
		/// Mirrors MatchPercentImplements for the PercentExtends functor.
		/// </summary>
		public streams.Flowable MatchPercentExtends(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, ComSymbols.PercentExtends)) != null)
				return this.MatchExtendsArguments(((compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchExtendsArguments(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSecondString(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds: SecondString is bound to the full argument list, and the assignment's
		/// value, the extended frame, is returned as the single result.
		/// </summary>
		public streams.Flowable BindSecondString(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ComSymbols.SecondString, (streams.Flowable)(new atoms.SegmentAtom(exp, (compounds.Compound)compounds.Compound.nil))));
		}
		/// <summary>
		/// Matches the head of ComMigrated's value from an empty frame. On success, only the first
		/// result frame is adjoined, and ComMigrated is set to Segment applied to FirstString
		/// combined through Compound.appendFunc with ThirdString and nil. Otherwise
		/// MatchAnyExpression is tried, giving nil, and Globals.FALSE is returned only if that
		/// match yields the empty stream too.
		/// </summary>
		public streams.Flowable RewriteComMigrated(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(ComSymbols.ComMigrated).getHead();
			streams.Flowable parms = null;
			Frame cframe = PairFrame.nil;
			if ((object)(parms = this.MatchSegmentExpression(expr, cframe, env, globals)) != (object)(streams.KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)parms.getHead());
				return env.setVariable(ComSymbols.ComMigrated, env.lookupVariable(ComSymbols.Segment).apply(env.lookupVariable(ComSymbols.FirstString).cross((streams.InternalFunction)compounds.Compound.appendFunc, env.lookupVariable(ComSymbols.ThirdString).cross((streams.InternalFunction)compounds.Compound.appendFunc, (streams.Flowable)compounds.Compound.nil)), null, globals));
			}
			else
			{
				if ((object)(parms = this.MatchAnyExpression(expr, PairFrame.nil, env, globals)) != (object)(streams.KStream.theEmptyStream))
				{
					env = env.adjoin((Frame)parms.getHead());
					return compounds.Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		/// <summary>
		/// Accepts any expression, returning the incoming frame unchanged as the single result.
		/// </summary>
		public streams.Flowable MatchAnyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Only SegmentAtom values are matched, and their elements from segmentValue go to the
		/// FirstString binder.
		/// </summary>
		public streams.Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp is atoms.SegmentAtom)
				return this.MatchSegmentElements(((atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return streams.KStream.theEmptyStream;
		}
		public streams.Flowable MatchSegmentElements(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindFirstStringSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// FirstString is a shortest-first prefix that must be followed by an element accepted by
		/// EvaluateFunctorRest. Longer spans are deferred through a promise with call id 20, and
		/// the full span fails because MatchFunctorElement rejects nil.
		/// </summary>
		public streams.Flowable BindFirstStringSegment(compounds.Compound exp, compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tmpFrame = cframe;
			streams.Flowable result = null;
			atoms.SegmentAtom sAtom = new atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ComSymbols.FirstString, (streams.Flowable)sAtom));
			for (; (object)exp != (object)compounds.Compound.nil; exp = exp.cdr, sAtom.setEnd(exp))
			{
				if ((object)(result = this.MatchFunctorElement(exp, cframe, env, globals)) != (object)(streams.KStream.theEmptyStream))
				{
					streams.Flowable flow = result;
					AlternativeClosure target = this;
					int callId = 20;
					Object[] args = new object[]{exp, iseg, tmpFrame, env, globals};
					return flow.interleave((streams.Forzable)new GenericPromise(target, callId, args));
				}
			}
			return this.MatchFunctorElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each frame from EvaluateFunctorRest on the head is passed with the tail to continuation
		/// 19.
		/// </summary>
		public streams.Flowable MatchFunctorElement(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)compounds.Compound.nil)
			{
				streams.Flowable flow = this.EvaluateFunctorRest(exp.car, cframe, env, globals);
				AlternativeClosure target = this;
				int callId = 19;
				Object[] args = new object[]{exp.cdr, env, globals};
				return flow.flatmap((streams.InternalFunction)new GenericInternalFunction(target, callId, args));
			}
			return streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the leading segment empty at the head by passing the list as both position and
		/// segment start.
		/// </summary>
		public streams.Flowable MatchLeadingSegment(compounds.Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindLeadingSegment(exp, exp, cframe, env, globals);
		}
	}
}
