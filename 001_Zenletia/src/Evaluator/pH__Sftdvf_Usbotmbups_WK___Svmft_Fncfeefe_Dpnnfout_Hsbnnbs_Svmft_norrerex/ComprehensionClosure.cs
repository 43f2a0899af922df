/*
 * Implements four closure bodies, chosen by the closure id, that each match an argument list
 * against a fixed shape, bind the matched parts by name in a frame, and build a new call from
 * those bindings. Each matcher chain walks the list with car and cdr. It returns a Frame on
 * success and KStream.theEmptyStream at the first mismatch. The Build methods then look the bound
 * names up in the closure environment adjoined with that frame. Two shapes take a variable-length
 * segment before a final element; their scan loops yield one match and queue a GenericPromise that
 * call resumes one cell further on. ifmethod holds the two bodies, labels 3645 and 3646, of the
 * ifinternalfunction built inside BuildFlatmapResult.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
	
	
	public class ComprehensionClosure : ClosureAtom
	{
		
		/// <summary>
		/// The env received here is the one BuildFlatmapResult ran in, so z143843 and m43900 are
		/// still bound. Any label other than these two returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				// Applies m43850 to a list whose first element is a m43816 form over the
				// ResolveAndAdjoin result, with the m43900 value consed after it.
				case 3645:
					result = env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.m43816).apply(ResolveAndAdjoin(env, globals).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43900).cross(Compound.appendFunc, Compound.nil)), null, globals);
					break;
				// Applies m43850 to the empty list.
				case 3646:
					result = env.lookupVariable(Symbols.m43850).apply(Compound.nil, null, globals);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Matcher for closure id 3. The list must hold exactly three items: the first is bound to
		/// m43820, the second to m43818, and the third goes to EvaluateBodyExpression. Fewer items
		/// give the empty stream, and so does a fourth item. For example, (a b form) binds m43820=a
		/// and m43818=b before the form is checked.
		/// </summary>
		public Flowable EvaluateTwoBindings(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m43820, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m43818, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Requires the remainder to be a single cell, so a fourth argument fails the match.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.EvaluateBodyExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts the item only when wfeFunctorCheckExpression returns non-null for functor
		/// m43816. The cast then relies on that result being a Compound whose cdr holds the form's
		/// arguments.
		/// </summary>
		public Flowable EvaluateBodyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return this.BindTypedTriple(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three arguments, counted by Length before any car or cdr, each passing
		/// AMHelper.isType for m43824. They are bound in order to z143817, z143819 and z143843. The
		/// first failing check returns the empty stream and drops the partial frame; on success the
		/// frame itself is the single match.
		/// </summary>
		public Flowable BindTypedTriple(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143819, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143843, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result builder for id 3: applies m43920 to a four-element list. The list holds a m43816
		/// form over z143817, the m43820 value, a m43816 form over z143819 and z143843 joined by
		/// appendFunc, and the m43818 value. env must already be adjoined with a frame from
		/// EvaluateTwoBindings.
		/// </summary>
		public Flowable BuildSplicedResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m43920).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, env.lookupVariable(Symbols.z143843).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43818).cross(Compound.consFunc, Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure id 2. It binds the first two items to m43818 and z143889; fewer
		/// items give the empty stream.
		/// </summary>
		public Flowable EvaluateWithSegment(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m43818, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.z143889, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// The remainder is also passed as the segment start, so the segment begins empty.
			return this.ScanSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split of the list starting at iseg into a segment m43900 (iseg up to exp) and
		/// a remainder exp, advancing exp one cell per step. For (a b c) it tests remainders (a b
		/// c), (b c) and (c) with segments (), (a) and (a b); only a one-cell remainder can pass
		/// ScanSingleExpression. On the first match it returns that result interleaved with a
		/// promise, label 3 in call, that restarts from exp.cdr.
		/// </summary>
		public Flowable ScanSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Frame without the segment binding, kept for the promise so a resumed scan binds
			// m43900 afresh.
			Frame iiframe = cframe;
			Flowable pattern = null;
			// The atom is shared with the binding added next, so setEnd below changes the segment
			// cframe sees. Each scan call makes its own atom, so a frame already returned keeps
			// its segment end.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.m43900, sa));
			while (exp != Compound.nil)
			{
				if ((pattern = this.ScanSingleExpression(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return pattern.interleave(new GenericPromise(this, 3, new object[]{
                                                                                exp,
                                                                                iseg,
                                                                                iiframe,
                                                                                env,
                                                                                globals}));
				}
				exp = exp.cdr;
				// Grows the segment to cover the cell just skipped.
				sa.setEnd(exp);
			}
			// Reached when no split matched in the loop. exp is then nil, so this gives the empty
			// stream, which also ends the search when a promise resumes past the last cell.
			return this.ScanSingleExpression(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only on a one-cell list, so the matched element is always the last argument.
		/// </summary>
		public Flowable ScanSingleExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.EvaluateSingleExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return this.BindTypeAndValue(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs at least two arguments of the m43824 type, bound to z143817 and z143819. Whatever
		/// follows, possibly nothing, goes to BindRestSegment. For example, (x y z w) leaves (z w)
		/// for z143843.
		/// </summary>
		public Flowable BindTypeAndValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143819, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindRestSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds z143843 to a segment running from exp to the end of the list. This step cannot
		/// fail, and iseg is not read.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z143843, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Result builder for id 2: applies z143887 to a list of a m43816 form over z143817, the
		/// m43818 value, a m43816 form over z143819, and the z143889 value. Appended after these is
		/// the result of applying z143859 to the m43900 value, flatmapped through an
		/// ifinternalfunction whose labels run ifmethod with this env.
		/// </summary>
		public Flowable BuildFlatmapResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z143887).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43818).cross(Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.z143889).cross(Compound.consFunc, env.lookupVariable(Symbols.z143859).apply(env.lookupVariable(Symbols.m43900).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(3646, 3645, this, env, globals)).cross(Compound.appendFunc, Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Looks at the head of the z143843 value. If it is a segment of exactly one element that
		/// is itself a segment, the inner contents are bound to z143893 and m43850 is applied to
		/// them. Otherwise the head is bound to m43898 and its value is returned. Each branch
		/// adjoins its new frame to env before looking names up.
		/// </summary>
		public Flowable ResolveAndAdjoin(Environment env, Globals globals)
		{
			Sexp whatToMatch = env.lookupVariable(Symbols.z143843).getHead();
			Flowable pattern = null;
			Frame cframe = PairFrame.nil;
			if ((pattern = this.ExtractSegmentAtom(whatToMatch, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (pattern.getHead())));
				return env.lookupVariable(Symbols.m43850).apply(env.lookupVariable(Symbols.z143893).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((pattern = this.BindResultSymbol(whatToMatch, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame) (pattern.getHead())));
				return env.lookupVariable(Symbols.m43898);
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Adds the binding with no shape check, so the second branch of ResolveAndAdjoin accepts
		/// any head.
		/// </summary>
		public Flowable BindResultSymbol(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.m43898, expr));
			return cframe;
		}
		
		/// <summary>
		/// First of three nested checks: exp must be a SegmentAtom, its contents a single element,
		/// and that element a SegmentAtom too.
		/// </summary>
		public Flowable ExtractSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return this.ExtractSingleSegment(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExtractSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.ExtractSegmentValue(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExtractSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return this.ExpandSegmentValue(((SegmentAtom) (exp)).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds z143893 to the whole inner segment; iseg is not read.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(Symbols.z143893, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Matcher for closure id 1. It takes exactly three items: the first is bound to m43818 and
		/// the second to m43820, the reverse of EvaluateTwoBindings. The third must be a m43816
		/// form checked by BindPairTypes.
		/// </summary>
		public Flowable EvaluateTwoPairs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m43818, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m43820, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.EvaluateSecondExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateSecondExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return this.BindPairTypes(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments of the m43824 type, bound to z143817 and z143819.
		/// </summary>
		public Flowable BindPairTypes(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143819, exp.car));
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result builder for id 1: applies z143879 to a m43816 form over z143817, the m43818
		/// value, a m43816 form over z143819, and the m43820 value.
		/// </summary>
		public Flowable BuildPairResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.z143879).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43818).cross(Compound.consFunc, env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143819).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Compound.consFunc, Compound.nil)))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure id 0: binds the first item to m43820 and scans the rest; an empty
		/// list gives the empty stream.
		/// </summary>
		public Flowable EvaluateHeadBinding(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.m43820, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.ScanHeadSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as ScanSegmentLoop, except that the segment is bound to m43858, the
		/// last cell is checked by EvaluateLastSingle, and the resume promise uses label 0. For the
		/// remainder (p q form), the segment becomes (p q) when the form's single argument passes
		/// the type check.
		/// </summary>
		public Flowable ScanHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iiframe = cframe;
			Flowable pattern = null;
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.m43858, sa));
			while (exp != Compound.nil)
			{
				if ((pattern = this.EvaluateLastSingle(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return pattern.interleave(new GenericPromise(this, 0, new object[]{
                                                                                exp,
                                                                                iseg,
                                                                                iiframe,
                                                                                env,
                                                                                globals}));
				}
				exp = exp.cdr;
				sa.setEnd(exp);
			}
			return this.EvaluateLastSingle(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateLastSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return this.EvaluateLastExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateLastExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m43816)) != null)
				return this.BindLastType(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires the form to carry exactly one argument of the m43824 type, bound to z143817.
		/// </summary>
		public Flowable BindLastType(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				if (AMHelper.isType(Symbols.m43824, exp.car, env, globals))
					cframe = cframe.addBinding(new Binding(Symbols.z143817, exp.car));
				else
					return KStream.theEmptyStream;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result builder for id 0: applies m43862 to a m43816 form over z143817 and the m43820
		/// value. Appended after these is the result of applying m43828 to m43850 applied to
		/// nothing, followed by the m43858 segment.
		/// </summary>
		public Flowable BuildSingleResult(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.m43862).apply(env.lookupVariable(Symbols.m43816).apply(env.lookupVariable(Symbols.z143817).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43820).cross(Compound.consFunc, env.lookupVariable(Symbols.m43828).apply(env.lookupVariable(Symbols.m43850).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.m43858).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Labels 0 and 3 resume a segment scan one cell past the stored exp, with the original
		/// iseg and the frame saved before the segment binding. Labels 1, 2, 4 and 5 take a match
		/// frame from arg, adjoin it to the closure's env, and run the Build method for ids 0, 1, 2
		/// and 3 in turn. The adjoined environment passes through the static
		/// InternalFunction.addjoinresult before use.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = this.ScanHeadSegment(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = this.BuildSingleResult(InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = this.BuildPairResult(InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				case 3:
					result = this.ScanSegmentLoop(((Compound) (state[0])).cdr, ((Compound) (state[1])), ((Frame) (state[2])), ((Environment) (state[3])), ((Globals) (state[4])));
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = this.BuildFlatmapResult(InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin(((Frame) (arg.getHead())));
					result = this.BuildSplicedResult(InternalFunction.addjoinresult, ((Globals) (state[0])));
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects which of the four shapes apply handles; set once by the constructor, which does
		/// not keep globals.
		/// </summary>
		private int closureid = (0);
		public ComprehensionClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args. On a match, exp equal to z143575 asks for every
		/// result: the match stream is flatmapped through call with the label for that id. Any
		/// other exp uses only the first match frame. An id outside 0 to 3 leaves result and
		/// pattern null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable result = null;
			Flowable pattern = null;
			switch (closureid)
			{
				case 3:
					if ((pattern = this.EvaluateTwoBindings(args, this.env, globals)) != KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = this.BuildSplicedResult(this.env.adjoin(((Frame) (pattern.getHead()))), globals);
						else
						{
							result = pattern.flatmap(new GenericInternalFunction(this, 5, new object[]{globals})
								);
						}
					break;
				case 2:
					if ((pattern = this.EvaluateWithSegment(args, this.env, globals)) != KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = this.BuildFlatmapResult(this.env.adjoin(((Frame) (pattern.getHead()))), globals);
						else
						{
							result = pattern.flatmap(new GenericInternalFunction(this, 4, new object[]{globals})
								);
						}
					break;
				case 1:
					if ((pattern = this.EvaluateTwoPairs(args, this.env, globals)) != KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = this.BuildPairResult(this.env.adjoin(((Frame) (pattern.getHead()))), globals);
						else
						{
							result = pattern.flatmap(new GenericInternalFunction(this, 2, new object[]{globals})
								);
						}
					break;
				case 0:
					if ((pattern = this.EvaluateHeadBinding(args, this.env, globals)) != KStream.theEmptyStream)
						if (exp != Symbols.z143575)
							result = this.BuildSingleResult(this.env.adjoin(((Frame) (pattern.getHead()))), globals);
						else
						{
							result = pattern.flatmap(new GenericInternalFunction(this, 1, new object[]{globals})
								);
						}
					break;
				
			}
			// Without a match, z143575 gives the empty stream and a symbol exp is returned
			// unchanged. Anything else throws, with the text "Out of the language" when exp is
			// null.
			if (pattern == KStream.theEmptyStream)
				if (exp == Symbols.z143575)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException((exp == null)?"Out of the language":exp.ToString());

			return result;
		}
	}
}
