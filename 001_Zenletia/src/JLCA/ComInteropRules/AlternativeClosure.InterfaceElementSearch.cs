/*
 * Matches s-expression lists against fixed list shapes and produces streams of binding frames,
 * where the empty stream means no match. Each scan walks a list and binds the elements before the
 * current position to FirstString as a growing segment. It then checks whether the current element
 * is headed by a given functor symbol, binding that element's arguments to Rest and, via flatmap,
 * the remaining tail to SecondString or ThirdString. Alternative split points are combined lazily
 * with interleave and flatmap, using deferred calls that carry an integer index and their
 * arguments. The test methods read one variable from the environment, run a scan and turn the
 * outcome into Globals.TRUE or FALSE, while ComposeAppendResult uses a successful match to build a
 * new value.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.ComInteropRules
{
	public partial class AlternativeClosure : ClosureAtom
	{
		/// <summary>
		/// Binds ThirdString to the whole of exp, as a segment from exp to the end of the list, and
		/// returns the extended frame; iseg is not used.
		/// </summary>
		public Flowable BindLeadingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.ThirdString,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// A non-null result from the functor check is treated as a Compound, so its cdr is the
		/// argument list after the PercentComInterface head; any other expression yields the empty
		/// stream.
		/// </summary>
		public Flowable EvaluateFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ComSymbols.PercentComInterface))!=null)
			{
				return EvaluateSegmentList(((Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentList(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentList(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds SecondString to everything from exp to the end of the list, and returns the new
		/// frame as the single result.
		/// </summary>
		public Flowable BindSegmentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.SecondString,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// The item is the head of the NewDefinition binding. The result is TRUE only when
		/// CheckSexpMatch yields at least one frame; the fallback probe can only ever lead to
		/// FALSE.
		/// </summary>
		public Flowable TestSingleMatch(Environment env,Globals globals)
		{
			Sexp itemExp=env.lookupVariable(ComSymbols.NewDefinition).getHead();
			Flowable itemTest=null;
			Frame itemFrame=PairFrame.nil;
			if((itemTest=CheckSexpMatch(itemExp,itemFrame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)itemTest.getHead());
				return Globals.TRUE;
			}
			else if((itemTest=ProbeFrame(itemExp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)itemTest.getHead());
				return Globals.FALSE;
			}

			return Globals.FALSE;
		}

		/// <summary>
		/// Returns the incoming frame unchanged, so this probe never adds bindings.
		/// </summary>
		public Flowable ProbeFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Only expressions that pass wfeCheckExpression are scanned; the scan starts with both the
		/// cursor and the segment start at the head of the list.
		/// </summary>
		public Flowable CheckSexpMatch(Sexp sexp,Frame cframe,Environment env,Globals globals)
		{
			if((sexp=WfeHelper.wfeCheckExpression(sexp))!=null)
			{
				Compound exp=(Compound)sexp;
				return InterleaveSegments(exp,exp,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initFrame=cframe;
			Flowable currTest=null;
			// The prefix segment runs from iseg up to the cursor exp, so it begins empty. The loop
			// later moves its end with setEnd on this same object instead of binding a new one.
			SegmentAtom segment=new SegmentAtom((Compound)iseg,(Compound)exp);
			cframe=cframe.addBinding(new Binding(ComSymbols.FirstString,(Flowable)segment));
			// Example for (a b c): the first test is at a with an empty prefix, then at b with
			// prefix (a), then at c with prefix (a b). The loop stops at the first position whose
			// test yields any frame.
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))if((currTest=FlatmapSegments(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				// Returns this position's results interleaved with deferred call 18, which
				// captures the current cursor, the list start and initFrame, the frame from before
				// FirstString was bound.
				return currTest.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,18,new object[]{exp,iseg,initFrame,env,globals}));
			}

			// This is reached only after the cursor hits nil, and FlatmapSegments of nil is the
			// empty stream, so an exhausted scan yields no frames.
			return FlatmapSegments(exp,cframe,env,globals);
		}

		public Flowable FlatmapSegments(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				// Each frame from matching the current element is passed on to deferred function
				// 17, together with the tail after that element.
				return EvaluateFunctorCall2(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,17,new object[]{exp.cdr,env,globals}));
			}
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds SecondString to the tail that follows the matched element.
		/// </summary>
		public Flowable ExpandSegmentRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindTailSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.SecondString,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// Accepts only elements headed by PercentInterface and binds their arguments to Rest.
		/// </summary>
		public Flowable EvaluateFunctorCall2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ComSymbols.PercentInterface))!=null)
			{
				return EvaluateArgumentRest(((Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable EvaluateArgumentRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindArgumentSegment2(exp,exp,cframe,env,globals);
		}

		public Flowable BindArgumentSegment2(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.Rest,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// Needs a successful CheckExpressionMatch on the NewDefinition head, and evaluates the
		/// construction in the environment extended with the first resulting frame.
		/// </summary>
		public Flowable ComposeAppendResult(Environment env,Globals globals)
		{
			Sexp itemExp=env.lookupVariable(ComSymbols.NewDefinition).getHead();
			Flowable itemTest=null;
			Frame itemFrame=PairFrame.nil;
			if((itemTest=CheckExpressionMatch(itemExp,itemFrame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)itemTest.getHead());
				// Builds, from the inside out, the value of PercentInterface applied to Rest. That
				// is consed onto the elements of SecondString, ComMigrated is appended in front,
				// then the FirstString prefix. PercentTempBlock is applied to the combined list.
				return env.lookupVariable(ComSymbols.PercentTempBlock).apply(env.lookupVariable(ComSymbols.FirstString).cross((InternalFunction)Compound.appendFunc,env.lookupVariable(ComSymbols.ComMigrated).cross((InternalFunction)Compound.appendFunc,env.lookupVariable(ComSymbols.PercentInterface).apply(env.lookupVariable(ComSymbols.Rest).cross((InternalFunction)Compound.appendFunc,(Flowable)Compound.nil),(Flowable)null,globals).cross((InternalFunction)Compound.consFunc,env.lookupVariable(ComSymbols.SecondString).cross((InternalFunction)Compound.appendFunc,(Flowable)Compound.nil)))),(Flowable)null,globals);
			}

			// Without a match, FALSE is returned in place of a built value.
			return Globals.FALSE;
		}

		public Flowable CheckExpressionMatch(Sexp sexp,Frame cframe,Environment env,Globals globals)
		{
			if((sexp=WfeHelper.wfeCheckExpression(sexp))!=null)
			{
				Compound exp=(Compound)sexp;
				return InterleaveAlternatives(exp,exp,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Uses the same prefix scan as InterleaveSegments. Deferred call 16 and function 15
		/// continue this scan, and the element test also requires a PercentInterface head.
		/// </summary>
		public Flowable InterleaveAlternatives(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initFrame=cframe;
			Flowable currTest=null;
			SegmentAtom segment=new SegmentAtom((Compound)iseg,(Compound)exp);
			cframe=cframe.addBinding(new Binding(ComSymbols.FirstString,(Flowable)segment));
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))if((currTest=FlatmapAlternatives(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				return currTest.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,16,new object[]{exp,iseg,initFrame,env,globals}));
			}

			return FlatmapAlternatives(exp,cframe,env,globals);
		}

		/// <summary>
		/// If exp is empty, the result is the empty stream. Otherwise frames for the current
		/// element flow into deferred function 15, together with the remaining tail.
		/// </summary>
		public Flowable FlatmapAlternatives(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return EvaluateAlternativeFunctor(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,15,new object[]{exp.cdr,env,globals}));
			}
			else
			return KStream.theEmptyStream;
		}

		public Flowable ExpandAlternativeRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindAlternativeSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds SecondString to the tail after the matched PercentInterface element.
		/// </summary>
		public Flowable BindAlternativeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.SecondString,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// Same head check as EvaluateFunctorCall2; the arguments after PercentInterface become the
		/// Rest segment.
		/// </summary>
		public Flowable EvaluateAlternativeFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ComSymbols.PercentInterface))!=null)
			{
				return EvaluateAlternativeRest(((Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable EvaluateAlternativeRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindAlternativeFunctorSegment(exp,exp,cframe,env,globals);
		}

		public Flowable BindAlternativeFunctorSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.Rest,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// Same TRUE or FALSE pattern as TestSingleMatch, but this tests the head of ComMigrated
		/// and expects it to be a SegmentAtom.
		/// </summary>
		public Flowable TestAlternativeSingle(Environment env,Globals globals)
		{
			Sexp itemExp=env.lookupVariable(ComSymbols.ComMigrated).getHead();
			Flowable itemTest=null;
			Frame itemFrame=PairFrame.nil;
			if((itemTest=MatchSegmentAtom2(itemExp,itemFrame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)itemTest.getHead());
				return Globals.TRUE;
			}
			else if((itemTest=ProbeAlternativeFrame(itemExp,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame)itemTest.getHead());
				return Globals.FALSE;
			}

			return Globals.FALSE;
		}

		public Flowable ProbeAlternativeFrame(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			return cframe;
		}

		/// <summary>
		/// Any value that is not a SegmentAtom gives the empty stream. For a SegmentAtom, the scan
		/// runs over the list that segmentValue returns.
		/// </summary>
		public Flowable MatchSegmentAtom2(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp is SegmentAtom)
			{
				return EvaluateSegmentValue(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
			}
			else
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentValue(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return InterleaveSegmentValues(exp,exp,cframe,env,globals);
		}

		public Flowable InterleaveSegmentValues(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			Frame initFrame=cframe;
			Flowable currTest=null;
			SegmentAtom segment=new SegmentAtom((Compound)iseg,(Compound)exp);
			cframe=cframe.addBinding(new Binding(ComSymbols.FirstString,(Flowable)segment));
			// Same prefix scan over the segment's elements. Deferred call 14 and function 13
			// continue it, and each element must be headed by PercentComStruct.
			for(;exp!=Compound.nil;exp=exp.cdr,segment.setEnd(exp))if((currTest=FlatmapSegmentValues(exp,cframe,env,globals))!=KStream.theEmptyStream)
			{
				return currTest.interleave((Forzable)new GenericPromise((DelayedCallInterface)this,14,new object[]{exp,iseg,initFrame,env,globals}));
			}

			return FlatmapSegmentValues(exp,cframe,env,globals);
		}

		/// <summary>
		/// Frames for the current element are flatmapped through deferred function 13, with the
		/// tail after that element passed along.
		/// </summary>
		public Flowable FlatmapSegmentValues(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if(exp!=Compound.nil)
			{
				return EvaluateSegmentFunctor(exp.car,cframe,env,globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this,13,new object[]{exp.cdr,env,globals}));
			}
			else
			return KStream.theEmptyStream;
		}

		public Flowable ExpandSegmentValues(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindSegmentValueSegment(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Binds ThirdString, not SecondString, to the tail after a matched PercentComStruct
		/// element.
		/// </summary>
		public Flowable BindSegmentValueSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			return cframe=cframe.addBinding(new Binding(ComSymbols.ThirdString,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
		}

		/// <summary>
		/// Only elements headed by PercentComStruct pass. Their arguments, the cdr after the head,
		/// are passed on to Evaluate2 with the current frame.
		/// </summary>
		public Flowable EvaluateSegmentFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ComSymbols.PercentComStruct))!=null)
			{
				return Evaluate2(((Compound)exp).cdr,cframe,env,globals);
			}

			return KStream.theEmptyStream;
		}
	}
}
