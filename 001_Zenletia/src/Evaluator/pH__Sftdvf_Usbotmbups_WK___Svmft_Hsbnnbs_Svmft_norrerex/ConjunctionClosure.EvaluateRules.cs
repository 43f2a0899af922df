/*
 * Rewrites one code form taken from the environment by trying a fixed sequence of patterns and
 * building a replacement from the first one that matches. Each matcher takes an expression and a
 * frame and returns a stream of frames, with the empty stream meaning no match. Scanning helpers
 * chain through flatmap and interleave, so later elements are matched only under frames that
 * earlier elements produced. Evaluate adjoins the first resulting frame and assembles the new form
 * from the variables that frame binds. A form that fits none of the rewriting patterns comes back
 * unchanged through the X binding.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
 
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	public partial class ConjunctionClosure:ClosureAtom
	{
		public Flowable Evaluate(Environment env,Globals globals)
		{
			// The form to rewrite is the head of whatever is bound to Code, and every matcher
			// below starts from the empty frame.
			Sexp code=env.lookupVariable(SymbolCatalog.Code).getHead();
			Flowable match=null;
			Frame emptyFrame=PairFrame.nil;

			// The patterns are tried in order and the first non-empty stream wins, so a form that
			// fits both an earlier and a later pattern is always rewritten by the earlier one.
			if((match=EvaluateAssertedGoal(code,emptyFrame,env,globals))!=KStream.theEmptyStream)
			{
				// Only the head frame of the match stream is used, and any further alternative
				// bindings in the stream are ignored.
				env=env.adjoin((Frame) match.getHead());
				// Builds the list (Label NewLabelName DoForm), where DoForm applies DoKeyword to a
				// Seq form, then Expression, then the EmbComments elements spliced in. The Seq
				// form is Rest followed by one LabelKeyword form over (Label EmbeddedComments).
				// The list goes to the callable that MUtils.theexecuting returns for
				// ChangeLabelName and SearchOfLabelReferences.
				return MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName,Compound.nil),env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.DoKeyword).apply(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals);
			}


			if((match=EvaluateGuardedAltClause(code,emptyFrame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) match.getHead());
				// Same outer shape as above, but the loop form is While over Expression and a Seq
				// form. That Seq form is Slot1, then the Label form, then a BlankLine form applied
				// to the one atom, then the Inits and Slot2 elements spliced in order.
				return MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName,Compound.nil),env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.WhileKeyword).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Slot1).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.BlankLine).apply(((Sexp)ReservedAtoms.OneAtom).cross(Compound.consFunc,Compound.nil),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.Inits).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.Slot2).cross(Compound.appendFunc,Compound.nil))))),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals);
			}


			if((match=MatchBody(code,emptyFrame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) match.getHead());
				// A While form that matched MatchBody is rebuilt as While over Expression and a
				// Seq of Rest followed by the Label form, with the EmbComments elements appended.
				return MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName,Compound.nil),env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.WhileKeyword).apply(env.lookupVariable(SymbolCatalog.Expression).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals);
			}


			if((match=MatchCallTail(code,emptyFrame,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) match.getHead());
				// For a For form, the Components prefix is spliced directly after ForKeyword,
				// followed by the Seq form of Rest plus the Label form and then the EmbComments
				// elements.
				return MUtils.theexecuting(new Compound(SymbolCatalog.ChangeLabelName,Compound.nil),env.lookupVariable(SymbolCatalog.SearchOfLabelReferences)).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.NewLabelName).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.ForKeyword).apply(env.lookupVariable(SymbolCatalog.Components).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.Rest).cross(Compound.appendFunc,env.lookupVariable(SymbolCatalog.LabelKeyword).apply(env.lookupVariable(SymbolCatalog.Label).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbeddedComments).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,Compound.nil)),null,globals).cross(Compound.consFunc,env.lookupVariable(SymbolCatalog.EmbComments).cross(Compound.appendFunc,Compound.nil))),null,globals).cross(Compound.consFunc,Compound.nil))),null,globals);
			}


			// BindResult is the last case: it binds X to the form itself, so an unmatched form is
			// returned unchanged.
			if((match=BindResult(code,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env=env.adjoin((Frame) match.getHead());
				return env.lookupVariable(SymbolCatalog.X);
			}
			return Globals.FALSE;
		}

		public Flowable BindResult(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			// Adds the binding to the frame and returns that frame, which the caller treats as a
			// match result whose head is the frame.
			cframe=cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) expr));
			return cframe;
		}

		public Flowable MatchCallTail(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a For-headed form proceeds; its argument list, without the functor, is searched
			// for a split point.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.ForKeyword))!=null) return ScanSegment(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable ScanSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return ScanAllSegments(exp,exp,cframe,env,globals);
		}

		/// <summary>
		/// Looks for the first argument that is a Seq form, binding everything before it to
		/// Components. For arguments (a b (Seq x) c), a and b fail, Components grows to span a b,
		/// and the Seq element then binds Rest to (x).
		/// </summary>
		public Flowable ScanAllSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// The original frame is kept so that the deferred retry starts again from it rather
			// than from the frame that already holds Components.
			Frame initialFrame=cframe;
			Flowable match=null;
			// The segment starts empty at iseg. The frame stores this same object, so each setEnd
			// in the loop widens what Components covers.
			SegmentAtom segment=new SegmentAtom(iseg,exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Components, (Flowable)segment));

			for(;exp!=Compound.nil;exp=exp.cdr, segment.setEnd(exp))
			if((match=ScanRest(exp,cframe,env,globals))!=KStream.theEmptyStream) return match.interleave(new GenericPromise(this,18,new object[]{exp,iseg,initialFrame,env,globals}));
			// Here exp is nil, so this call returns the empty stream when no argument matched.
			return ScanRest(exp,cframe,env,globals);
		}

		public Flowable ScanRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Matches the element at this position as a Seq form, then continues through the
			// internal function tagged 17 with the elements after it.
			if(exp!=Compound.nil) return MatchHeadSegment(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,17,new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		public Flowable CollectSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return CollectSegmentInto(exp,exp,cframe,env,globals);
		}

		public Flowable CollectSegmentInto(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Binds EmbComments to every element from exp to the end of the list. This always
			// succeeds, and a nil exp gives an empty segment.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.EmbComments, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable MatchHeadSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			// Only a Seq-headed element matches; its arguments become the Rest segment.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.SeqKeyword))!=null) return ScanHeadSegment(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable ScanHeadSegment(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return BindHeadSegmentInto(exp,exp,cframe,env,globals);
		}

		public Flowable BindHeadSegmentInto(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Rest covers all of the Seq form's arguments, from the first one to the end.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}

		public Flowable MatchBody(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.WhileKeyword))!=null) return ScanBodyPairs(((Compound) exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}

		public Flowable ScanBodyPairs(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// A While form with no arguments yields no match.
			if(exp!=Compound.nil)
			{
				// The first argument is taken whole as the loop's Expression.
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				exp=exp.cdr;
			}
			else return KStream.theEmptyStream;

			// A second argument is required and is matched by EvaluateGuardedFirstClause. The
			// elements after it are handled by the internal function tagged 16 under each frame
			// that match produces.
			if(exp!=Compound.nil) return EvaluateGuardedFirstClause(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,16,new object[]{exp.cdr,env,globals}));
			return KStream.theEmptyStream;
		}

		public Flowable CollectTail(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			return CollectTailInto(exp,exp,cframe,env,globals);
		}

		public Flowable CollectTailInto(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// Binds EmbComments to the remaining elements as one segment running to the end of the
			// list, so an empty tail still matches.
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.EmbComments, (Flowable)new SegmentAtom(exp,Compound.nil)));
		}
	}
}
