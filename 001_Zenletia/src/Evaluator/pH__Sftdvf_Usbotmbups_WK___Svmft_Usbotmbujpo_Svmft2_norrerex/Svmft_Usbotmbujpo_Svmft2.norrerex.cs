/*
 * Matches an expression against a nested pattern and yields a stream of binding frames, one for
 * each way the pattern fits; an empty stream means no match. Each matcher checks one piece, adds
 * its bindings to the frame it was given and passes that frame on, so bindings build up along the
 * path. Segment matchers that could end at several places return the first split that works,
 * interleaved with a promise for the splits after it. Run matchers consume elements one at a time,
 * carrying a single result frame forward and switching to flatmap when an element yields several
 * frames.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex {
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	public partial class SegmentMatchClosure:ClosureAtom{
		/// <summary>
		/// Entry point. It succeeds only when exp is a list of exactly one element, and it matches
		/// that element starting from an empty frame.
		/// </summary>
		public Flowable Match(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if((object)exp != Compound.nil && (object)exp.cdr == Compound.nil)
				return MatchSeqFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The functor check returns null when exp is not a Seq form; otherwise the arguments after
		/// the head are matched.
		/// </summary>
		public Flowable MatchSeqFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq))!=null)
				return MatchSeqArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The S1 segment starts at the first argument, so the list and the segment start are the
		/// same cell.
		/// </summary>
		public Flowable MatchSeqArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchS1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S1 to a prefix of the list, trying the shortest prefix first. For (a b c) it tries
		/// S1 = () with a as the next element, then S1 = (a), and so on.
		/// </summary>
		public Flowable MatchS1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The frame from before the S1 binding is kept so that the promise can rebuild later
			// splits from a clean frame.
			Frame cFramepcbif_0_0 = cframe;
			Flowable result= null;
			// The segment starts empty, from iseg up to exp. The loop then moves its end forward
			// together with exp.
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, sa));
			// Construct a promise generator to retrieve rest of matches for successful matches.
			for( ; (object)exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp)){
				// At the first split where the rest matches, that result is returned at once. The
				// promise captures the split point, the segment start, the earlier frame, the
				// environment and the globals, and produces the remaining splits lazily.
				if((object)(result=MatchAfterS1(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 68, new object[] { exp, iseg, cFramepcbif_0_0, env, globals }));
			}
			// Once exp reaches nil, S1 holds the whole list. MatchAfterS1 then fails, because no
			// element is left for Plus.
			return MatchAfterS1(exp, cframe, env, globals);
		}
		/// <summary>
		/// After S1 there must be at least one element. It must match the Plus functor, and each
		/// frame that does is then carried into matching the tail.
		/// </summary>
		public Flowable MatchAfterS1(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((object)exp != Compound.nil)
				return MatchPlusFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 67, new object[] {exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for a Blank run over the whole list.
		/// </summary>
		public Flowable MatchBlankStart(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchBlankSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy run. Elements are bound to Blank for as long as each one matches. There is no
		/// backtracking to shorter runs.
		/// </summary>
		public Flowable MatchBlankSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result= null;
			// Blank is bound before the loop, so element matchers and later steps see the same
			// segment object.
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, sa));
			// The header does not step exp. It is advanced only after an element matches, and
			// setEnd then moves the end past that element.
			for( ; (object)exp != Compound.nil; sa.setEnd(exp)){
				if((object)(result= MatchBlankElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream){
					exp = exp.cdr;
					// With exactly one frame the run continues in place. With more frames, the
					// remaining list is handed to a flatmap continuation together with the segment
					// start.
					if(result.isSingletonStream())
						cframe= (Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 66, new object[]{exp, iseg, env, globals}));
				}
				else
					return MatchAfterBlank(exp, cframe, env, globals);
			} // End of for. (Iteration over expression list)
			// Running out of elements ends the run. MatchAfterBlank then fails, since a Case
			// element must follow.
			return MatchAfterBlank(exp, cframe, env, globals);
		}
		/// <summary>
		/// Each Blank element is matched as a segment call.
		/// </summary>
		public Flowable MatchBlankElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentCall(exp, cframe, env, globals);
		}
		/// <summary>
		/// A Case element must follow the Blank run; the tail after it is carried into a flatmap
		/// continuation.
		/// </summary>
		public Flowable MatchAfterBlank(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((object)exp != Compound.nil)
				return MatchCaseFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 65, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Entry point for a Blank2 run over the whole list.
		/// </summary>
		public Flowable MatchBlank2Start(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchBlank2Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same greedy scheme as the Blank run. Here each element must be a BlankLine form, and the
		/// run must reach the end of the list.
		/// </summary>
		public Flowable MatchBlank2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result= null;
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank2, sa));
			for( ; (object)exp != Compound.nil; sa.setEnd(exp)){
				if((object)(result= MatchBlank2Element(exp.car, cframe, env, globals)) != KStream.theEmptyStream){
					exp = exp.cdr;
					if(result.isSingletonStream())
						cframe= (Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 64, new object[]{exp, iseg, env, globals}));
				}
				else
					return MatchAfterBlank2(exp, cframe, env, globals);
			} // End of for. (Iteration over expression list)
			return MatchAfterBlank2(exp, cframe, env, globals);
		}
		public Flowable MatchBlank2Element(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchBlankLineFunctor(exp, cframe, env, globals);
		}
		/// <summary>
		/// The frame is returned as the match only when nothing is left after the run. Any leftover
		/// element gives no match.
		/// </summary>
		public Flowable MatchAfterBlank2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((object)exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Non-BlankLine forms give the empty stream, which also stops the Blank2 run.
		/// </summary>
		public Flowable MatchBlankLineFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine))!=null)
				return MatchBlankLineArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// If an earlier BlankLine already bound Dim2, these arguments must equal that binding.
		/// Otherwise they become the binding.
		/// </summary>
		public Flowable MatchBlankLineArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(cframe.getValue(TranslatorSymbols.Dim2)!=null)
				return CompareDim2Segment(exp, cframe, env, globals);
			return BindDim2Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each prefix as Dim2, but MatchAfterDim2Bind succeeds only on an empty rest. In
		/// effect Dim2 is bound to every remaining argument.
		/// </summary>
		public Flowable BindDim2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// This frame, without the Dim2 binding, is captured by the promise below.
			Frame cFramepcbif_27_0 = cframe;
			Flowable result= null;
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim2, sa));
			// Construct a promise generator to retrieve rest of matches for successful matches.
			for( ; (object)exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp)){
				if((object)(result=MatchAfterDim2Bind(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 63, new object[] { exp, iseg, cFramepcbif_27_0, env, globals }));
			}
			return MatchAfterDim2Bind(exp, cframe, env, globals);
		}
		/// <summary>
		/// Compares the new arguments, element by element with equalp, against the stored Dim2
		/// segment.
		/// </summary>
		public Flowable CompareDim2Segment(Compound exp, Frame cframe, Environment env, Globals globals) {
			Compound iterplim_29;
			Compound iterp;
			{
				// A Dim2 value that is not a segment raises an exception rather than returning a
				// failed match.
				Sexp valterp= cframe.getBinding(TranslatorSymbols.Dim2).firstValue();
				if(valterp is SegmentAtom){
					SegmentAtom sgp= (SegmentAtom)valterp;
					iterplim_29= sgp.getEnd();
					iterp= sgp.getStart();
				}
				else
					throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the stored cells from start up to the end cell. With stored (a b) and
			// arguments (a b), both elements match and exp ends at nil.
			for(; (object)iterp != iterplim_29; iterp=iterp.cdr, exp=exp.cdr){
				// Arguments that run out before the stored segment does mean no match.
				if((object)exp != Compound.nil){
					if(!exp.car.equalp(iterp.car))
						return KStream.theEmptyStream;
				}
				else
					return KStream.theEmptyStream;
			} // End of for. (Iteration over expression list)
			// Extra arguments fail here. With stored (a b) and arguments (a b c), the leftover c
			// makes the result empty.
			return MatchAfterDim2Compare(exp, cframe, env, globals);
		}
		public Flowable MatchAfterDim2Compare(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((object)exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchAfterDim2Bind(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((object)exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchCaseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case))!=null)
				return MatchCaseArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The Val2 segment starts at the first Case argument.
		/// </summary>
		public Flowable MatchCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchVal2Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split-point search as S1. Val2 takes a prefix, and the element that follows must be
		/// a SeqTransition form.
		/// </summary>
		public Flowable MatchVal2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cFramepcbif_31_0 = cframe;
			Flowable result= null;
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val2, sa));
			// Construct a promise generator to retrieve rest of matches for successful matches.
			for( ; (object)exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp)){
				if((object)(result=MatchAfterVal2(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 62, new object[] { exp, iseg, cFramepcbif_31_0, env, globals }));
			}
			return MatchAfterVal2(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element after Val2 is matched as SeqTransition; each frame that results carries on
		/// with the tail.
		/// </summary>
		public Flowable MatchAfterVal2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if((object)exp != Compound.nil)
				return MatchSeqTransitionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 61, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}
		public Flowable MatchEmbeddedComments2Start(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindEmbeddedComments2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the whole list from exp to nil in one step. This step cannot fail, and it returns
		/// the extended frame as the result.
		/// </summary>
		public Flowable BindEmbeddedComments2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments2, new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable MatchSeqTransitionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition))!=null)
				return MatchSeqTransitionArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// SeqTransition arguments split into a Code2 prefix followed by a GotoN run.
		/// </summary>
		public Flowable MatchSeqTransitionArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchCode2Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each Code2 prefix from shortest to longest, the same way as S1 and Val2.
		/// </summary>
		public Flowable MatchCode2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame cFramepcbif_33_0 = cframe;
			Flowable result= null;
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code2, sa));
			// Construct a promise generator to retrieve rest of matches for successful matches.
			for( ; (object)exp != Compound.nil; exp = exp.cdr, sa.setEnd(exp)){
				if((object)(result=MatchAfterCode2(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 60, new object[] { exp, iseg, cFramepcbif_33_0, env, globals }));
			}
			return MatchAfterCode2(exp, cframe, env, globals);
		}
		/// <summary>
		/// Whatever is left after Code2 starts the GotoN run. This step needs no element of its
		/// own.
		/// </summary>
		public Flowable MatchAfterCode2(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchGotoNSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Greedy run of elements that must each match the End functor. When the run stops, the
		/// rest goes to MatchCompoundEnd.
		/// </summary>
		public Flowable MatchGotoNSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable result= null;
			SegmentAtom sa= new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.GotoN, sa));
			// The run may be empty. If the first element is not an End form, GotoN stays empty and
			// the rest is handed on unchanged.
			for( ; (object)exp != Compound.nil; sa.setEnd(exp)){
				if((object)(result= MatchGotoNElement(exp.car, cframe, env, globals)) != KStream.theEmptyStream){
					exp = exp.cdr;
					if(result.isSingletonStream())
						cframe= (Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 59, new object[]{exp, iseg, env, globals}));
				}
				else
					return MatchCompoundEnd(exp, cframe, env, globals);
			} // End of for. (Iteration over expression list)
			return MatchCompoundEnd(exp, cframe, env, globals);
		}
		/// <summary>
		/// A GotoN element is accepted only when it matches the End functor.
		/// </summary>
		public Flowable MatchGotoNElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchEndFunctor(exp, cframe, env, globals);
		}
	}
}
