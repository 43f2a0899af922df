/*
 * Matches one s-expression against a fixed pattern and produces a lazy stream of binding frames:
 * the shared empty stream means failure, and a frame returned directly stands for one success.
 * Each method consumes one part of the input list; functor checks pick out forms with a given head
 * symbol, and segment methods bind a symbol to a SegmentAtom over a stretch of the list before
 * matching what follows. Choice points either flatmap a stream of frames into a
 * GenericInternalFunction or interleave it with a GenericPromise, and each of these holds this
 * closure, a numeric id and the arguments needed to continue. Every binding step goes on with the
 * frame returned by addBinding, but a SegmentAtom already bound into a frame is widened in place
 * with setEnd. Matching starts at MatchSingleElement with an empty frame.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
    public partial class PatternClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element list. An empty list or a list of two or more elements yields
        /// the empty stream, and the single element is matched starting from the empty frame
        /// PairFrame.nil.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Frame emptyFrame = PairFrame.nil;
			if (object.ReferenceEquals(exp, Compound.nil)) 
				return KStream.theEmptyStream;
			else if (object.ReferenceEquals(exp.cdr, Compound.nil)) 
				return MatchOperands(exp.car,emptyFrame,env,globals);
			else 
				return KStream.theEmptyStream;
        }
        /// <summary>
        /// A non-null result from the functor check means the element is a form headed by Seq, and
        /// its operands (the cdr) are matched as a sequence; any other element fails.
        /// </summary>
        public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null) 
				return MatchAllElements(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchAllElements(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchAllFromSegment(exp,exp,cframe,env,globals);
        /// <summary>
        /// Tries each split of the list into a prefix bound to S1 and a rest matched by
        /// MatchEachElement, shortest prefix first. For (a b c) the attempts are S1 empty with rest
        /// (a b c), then S1 = (a) with rest (b c), and so on. At the first split that yields a
        /// non-empty stream, that stream is interleaved with a promise that carries the current
        /// position, the start iseg and the frame from before the S1 binding, so later splits come
        /// only when the stream is forced past its first answers.
        /// </summary>
        public Flowable MatchAllFromSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Frame initialFrame = cframe;
			Flowable result = null;
			// The segment starts empty, with start and end both at exp, and is bound into the
			// frame once; the loop then widens it in place, so each attempt sees the current
			// extent through the same frame.
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, segment));
			// The increment advances exp first and then sets the segment end to the new exp, so
			// the segment always holds the elements between iseg and exp.
			for (; !object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, segment.setEnd(exp)) 
				if (!object.ReferenceEquals(result = MatchEachElement(exp,cframe,env,globals), KStream.theEmptyStream)) 
				{
					Flowable stream = result;
					PatternClosure closure = this;
					int callId = 63;
					object[] args = new object[5];
					args[0] = exp;
					args[1] = iseg;
					args[2] = initialFrame;
					args[3] = env;
					args[4] = globals;
					return stream.interleave((Forzable) new GenericPromise(closure,callId,args));
				}
			// Reached only when no split inside the loop succeeded. exp is nil here, so S1 covers
			// the whole list and MatchEachElement returns the empty stream.
			return MatchEachElement(exp,cframe,env,globals);
        }
        /// <summary>
        /// Matches the first element with MatchLeadingDefault and flatmaps each resulting frame
        /// into a continuation; its args hold the remaining elements, env and globals but no frame.
        /// </summary>
        public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (!object.ReferenceEquals(exp, Compound.nil)) 
			{
				Flowable stream = MatchLeadingDefault(exp.car,cframe,env,globals);
				PatternClosure closure = this;
				int callId = 62;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(closure,callId,args));
			}
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchRepeatedTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchRepeatedSegment(exp,exp,cframe,env,globals);
        /// <summary>
        /// Greedily consumes leading elements that satisfy MatchItem, binding Blank to the consumed
        /// stretch, and passes the first non-matching position to MatchRemainingItems. For (x x y)
        /// where only x matches, Blank covers (x x) and MatchRemainingItems gets (y). A matched
        /// element is never given back to try a shorter run.
        /// </summary>
        public Flowable MatchRepeatedSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, segment));
			// Unlike MatchAllFromSegment, exp advances inside the body and only after a successful
			// item; the increment then moves the segment end to the new position.
			for (; !object.ReferenceEquals(exp, Compound.nil); segment.setEnd(exp)) 
				if (!object.ReferenceEquals(result = MatchItem(exp.car,cframe,env,globals), KStream.theEmptyStream)) 
				{
					exp = exp.cdr;
					// A single result frame lets the loop go on in place with that frame. Several
					// frames cannot be carried by one loop, so the rest of the walk resumes for
					// each frame through flatmap, with the advanced position and the original
					// start.
					if (result.isSingletonStream()) 
						cframe = (Frame) result.getHead();
					else 
					{
						Flowable stream = result;
						PatternClosure closure = this;
						int callId = 61;
						object[] args = new object[4];
						args[0] = exp;
						args[1] = iseg;
						args[2] = env;
						args[3] = globals;
						return stream.flatmap(new GenericInternalFunction(closure,callId,args));
					}
				}
				else 
					return MatchRemainingItems(exp,cframe,env,globals);
			return MatchRemainingItems(exp,cframe,env,globals);
        }
        /// <summary>
        /// Items counted by MatchRepeatedSegment are forms headed by BlankLine, checked through
        /// MatchCallHead.
        /// </summary>
        public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchCallHead(exp,cframe,env,globals);
        /// <summary>
        /// Needs at least one more element: the first must satisfy MatchHeadOperand, and each frame
        /// it yields is flatmapped into a continuation over the rest of the list.
        /// </summary>
        public Flowable MatchRemainingItems(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (!object.ReferenceEquals(exp, Compound.nil)) 
			{
				Flowable stream = MatchHeadOperand(exp.car,cframe,env,globals);
				PatternClosure closure = this;
				int callId = 60;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(closure,callId,args));
			}
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchTrailingItems(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchTrailingSegment(exp,exp,cframe,env,globals);
        /// <summary>
        /// Runs the same greedy walk as MatchRepeatedSegment, binding Blank2 to the elements that
        /// satisfy MatchTrailingItem. It succeeds only when every element has been consumed,
        /// because ReturnIfEnd rejects any non-nil remainder.
        /// </summary>
        public Flowable MatchTrailingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank2, segment));
			for (; !object.ReferenceEquals(exp, Compound.nil); segment.setEnd(exp)) 
				if (!object.ReferenceEquals(result = MatchTrailingItem(exp.car,cframe,env,globals), KStream.theEmptyStream)) 
				{
					exp = exp.cdr;
					if (result.isSingletonStream()) 
						cframe = (Frame) result.getHead();
					else 
					{
						Flowable stream = result;
						PatternClosure closure = this;
						int callId = 59;
						object[] args = new object[4];
						args[0] = exp;
						args[1] = iseg;
						args[2] = env;
						args[3] = globals;
						return stream.flatmap(new GenericInternalFunction(closure,callId,args));
					}
				}
				else 
					return ReturnIfEnd(exp,cframe,env,globals);
			return ReturnIfEnd(exp,cframe,env,globals);
        }
        public Flowable MatchTrailingItem(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => MatchLeadingOperand(exp,cframe,env,globals);
        /// <summary>
        /// On success returns the frame itself as a one-frame result; any leftover elements give
        /// the empty stream.
        /// </summary>
        public Flowable ReturnIfEnd(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (object.ReferenceEquals(exp, Compound.nil)) 
				return cframe;
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchLeadingOperand(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null) 
				return MatchBoundSegment4(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
        }
        /// <summary>
        /// If Dim2 is already bound in this frame, the operands must repeat that earlier segment;
        /// otherwise Dim2 is bound here for the first time.
        /// </summary>
        public Flowable MatchBoundSegment4(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (!object.ReferenceEquals(cframe.getValue(TranslatorSymbols.Dim2), null)) 
				return MatchBoundSequence(exp,cframe,env,globals);
			else 
				return BindSegmentMatch(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// CheckExhausted accepts only nil, and the loop runs only while exp is not nil, so no
        /// attempt inside the loop succeeds. The frame comes from the final call, after setEnd has
        /// grown Dim2 to the whole operand list; for operands (p q), Dim2 ends up bound to (p q).
        /// </summary>
        public Flowable BindSegmentMatch(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim2, segment));
			for (; !object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, segment.setEnd(exp)) 
				if (!object.ReferenceEquals(result = CheckExhausted(exp,cframe,env,globals), KStream.theEmptyStream)) 
				{
					Flowable stream = result;
					PatternClosure closure = this;
					int callId = 58;
					object[] args = new object[5];
					args[0] = exp;
					args[1] = iseg;
					args[2] = initialFrame;
					args[3] = env;
					args[4] = globals;
					return stream.interleave((Forzable) new GenericPromise(closure,callId,args));
				}
			return CheckExhausted(exp,cframe,env,globals);
        }
        /// <summary>
        /// Compares the operands element by element with equalp against the start-to-end stretch of
        /// the earlier Dim2 segment. It fails on the first difference or if the operands run out
        /// first, so with Dim2 bound to (p q), operands (p q) succeed while (p q r) and (p) fail.
        /// </summary>
        public Flowable MatchBoundSequence(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Compound end = null;
			Compound current = null;
			// The binding must hold a SegmentAtom; any other value throws an invalid segment
			// binding error.
			Sexp value = cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
			if (value is SegmentAtom) 
			{
				SegmentAtom segment = (SegmentAtom) value;
				end = segment.getEnd();
				current = segment.getStart();
			}
			else 
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; !object.ReferenceEquals(current, end); current = current.cdr, exp = exp.cdr) 
				if (!object.ReferenceEquals(exp, Compound.nil)) 
				{
					if (!exp.car.equalp(current.car)) 
						return KStream.theEmptyStream;
				}
				else 
					return KStream.theEmptyStream;
			// The whole bound segment has matched, so the operands must end here as well.
			return ReturnIfEmpty(exp,cframe,env,globals);
        }
        public Flowable ReturnIfEmpty(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (object.ReferenceEquals(exp, Compound.nil)) 
				return cframe;
			else 
				return KStream.theEmptyStream;
        }
        public Flowable CheckExhausted(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (object.ReferenceEquals(exp, Compound.nil)) 
				return cframe;
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchHeadOperand(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null) 
				return MatchHeadArguments(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one operand. The first is bound to Val, cast to Flowable, and the rest is
        /// split by MatchArgumentSegment; an empty operand list fails.
        /// </summary>
        public Flowable MatchHeadArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (!object.ReferenceEquals(exp, Compound.nil)) 
			{
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else 
				return KStream.theEmptyStream;
			return MatchArgumentSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Uses the same shortest-first split search as MatchAllFromSegment, binding RestVal to the
        /// prefix and requiring MatchArgumentItems on the rest; further splits come from the
        /// interleaved promise.
        /// </summary>
        public Flowable MatchArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestVal, segment));
			for (; !object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, segment.setEnd(exp)) 
				if (!object.ReferenceEquals(result = MatchArgumentItems(exp,cframe,env,globals), KStream.theEmptyStream)) 
				{
					Flowable stream = result;
					PatternClosure closure = this;
					int callId = 57;
					object[] args = new object[5];
					args[0] = exp;
					args[1] = iseg;
					args[2] = initialFrame;
					args[3] = env;
					args[4] = globals;
					return stream.interleave((Forzable) new GenericPromise(closure,callId,args));
				}
			return MatchArgumentItems(exp,cframe,env,globals);
        }
        /// <summary>
        /// The element at the split point must be a SeqTransition form, and each frame it yields is
        /// flatmapped into a continuation over the elements after it.
        /// </summary>
        public Flowable MatchArgumentItems(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (!object.ReferenceEquals(exp, Compound.nil)) 
			{
				Flowable stream = MatchArgumentHead(exp.car,cframe,env,globals);
				PatternClosure closure = this;
				int callId = 56;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return stream.flatmap(new GenericInternalFunction(closure,callId,args));
			}
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindArgumentSegment(exp,exp,cframe,env,globals);
        /// <summary>
        /// Always succeeds and returns the frame extended with EmbeddedComments2 bound to
        /// everything from exp to the end of the list; iseg is not read.
        /// </summary>
        public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments2, new SegmentAtom(exp,Compound.nil)));
        public Flowable MatchArgumentHead(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null) 
				return MatchArgumentOperands(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
        }
        public Flowable MatchArgumentOperands(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => BindEmptySegment(exp,exp,cframe,env,globals);
        /// <summary>
        /// Always succeeds and binds Code3 to the whole operand list of the SeqTransition form,
        /// from exp to the end.
        /// </summary>
        public Flowable BindEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) => cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code3, new SegmentAtom(exp,Compound.nil)));
        public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) != null) 
				return MatchCallOperands(((Compound)exp).cdr,cframe,env,globals);
			else 
				return KStream.theEmptyStream;
        }
        /// <summary>
        /// Makes the same choice as MatchBoundSegment4 but keyed on Dim: an existing binding goes
        /// to MatchBoundCallSegment, and otherwise MatchCallSegment binds Dim.
        /// </summary>
        public Flowable MatchCallOperands(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			if (!object.ReferenceEquals(cframe.getValue(TranslatorSymbols.Dim), null)) 
				return MatchBoundCallSegment(exp,cframe,env,globals);
			else 
				return MatchCallSegment(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Runs a split search like MatchAllFromSegment, binding Dim to a growing prefix of the
        /// operands and testing each remainder with CheckCallSegmentEnd. After the first success,
        /// further splits wait on the interleaved promise, which is built from the frame as it was
        /// before the Dim binding.
        /// </summary>
        public Flowable MatchCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, segment));
			for (; !object.ReferenceEquals(exp, Compound.nil); exp = exp.cdr, segment.setEnd(exp)) 
				if (!object.ReferenceEquals(result = CheckCallSegmentEnd(exp,cframe,env,globals), KStream.theEmptyStream)) 
				{
					Flowable stream = result;
					PatternClosure closure = this;
					int callId = 55;
					object[] args = new object[5];
					args[0] = exp;
					args[1] = iseg;
					args[2] = initialFrame;
					args[3] = env;
					args[4] = globals;
					return stream.interleave((Forzable) new GenericPromise(closure,callId,args));
				}
			return CheckCallSegmentEnd(exp,cframe,env,globals);
        }
    }
}
