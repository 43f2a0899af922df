/*
 * Matches s-expressions against a fixed nested pattern and yields a stream of binding frames, one
 * per way the input matches; the empty stream means no match. Functor methods check an
 * expression's head symbol with WfeHelper and pass its arguments on. List methods match the car,
 * then chain the cdr through flatmap with a numbered continuation. Segment methods try each split
 * of a list while binding the prefix to a slot symbol. A Frame returned directly stands for one
 * successful match.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex {
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	public partial class PatternClosure : ClosureAtom {
		/// <summary>
		/// Only a SegmentAtom is expanded, by running its segmentValue list through the split
		/// search; any other expression gives no match.
		/// </summary>
		public Flowable ExpandSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom)
				return ExpandCompound((((SegmentAtom)exp).segmentValue()), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Both the segment start and the scan position begin at the head of exp, so the first
		/// candidate prefix is empty.
		/// </summary>
		public Flowable ExpandCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExpandSegmentsInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each split of exp: the prefix from iseg up to the scan position is bound to
		/// MethodSlotOne, and the rest must match ExpandSequence. For (a b c) the candidates are ()
		/// then (b c)... more precisely () with (a b c), (a) with (b c), (a b) with (c).
		/// </summary>
		public Flowable ExpandSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// eframe_ keeps the frame without the slot binding, so the deferred promise can
			// rebuild that binding for later splits.
			Frame eframe_ = cframe;
			Flowable output = null;
			SegmentAtom segvalue = new SegmentAtom(iseg, exp);
			// The same segvalue object stays bound while setEnd in the loop header moves its end,
			// so the binding follows the growing prefix without being re-added.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodSlotOne, segvalue));
			for (; (!(exp==Compound.nil)); exp = exp.cdr, segvalue.setEnd(exp))
			if ((!(((output=ExpandSequence(exp, cframe, env, globals)))==KStream.theEmptyStream)))
				 {
				Flowable final_output = output;
				
				PatternClosure dummy_this = this;
				// At the first split with results the loop stops and interleaves them with a
				// promise; code 130 selects the continuation run when the promise is forced, given
				// the scan position, segment start and unbound frame. Returning here also keeps
				// segvalue from moving after frames holding it exist.
				return final_output.interleave(new GenericPromise((DelayedCallInterface)dummy_this, 130, new object[] {exp, iseg, eframe_, env, globals}));
				}
			// Reached only after every scan position failed; exp is nil here, so ExpandSequence
			// returns the empty stream.
			return ExpandSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The frame is not stored in the continuation's argument array, so continuation 129 must
		/// take it from each element of MatchFunctorHead4's output while carrying the tail, env and
		/// globals. An empty list gives no match.
		/// </summary>
		public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchFunctorHead4(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 129, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds MethodSlotTwo to the whole remainder, from exp to the end of the list, and returns
		/// that single frame; iseg is unused.
		/// </summary>
		public Flowable BindSegmentCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindWholeSegment2(exp, exp, cframe, env, globals);
		}
		public Flowable BindWholeSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolAtoms.MethodSlotTwo, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchFunctorHead4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// A non-null result means the head matched MethodDeclSymbol; it is then cast to
			// Compound and its cdr taken as the argument list.
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.MethodDeclSymbol))!=null))
				 {
				return ExpandArgumentList(((Compound)exp).cdr, cframe, env, globals);
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same car-then-tail chaining as ExpandSequence, using MatchPair on the head and
		/// continuation 128 for the tail.
		/// </summary>
		public Flowable ExpandArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchPair(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 128, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// MatchCall on the head, continuation 127 for the tail.
		/// </summary>
		public Flowable ExpandFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchCall(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 127, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandKeywordForm(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The list must start with an element equalp to GetAttributesMethodName, which is
			// consumed without a binding. An empty list, or a list holding only that keyword,
			// gives no match.
			if ((!(exp==Compound.nil) && (!(!(exp.car.equalp(AnalysisConstants.GetAttributesMethodName))))))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if ((!(exp==Compound.nil)))
				 {
				// The element after the keyword must match MatchGroup; continuation 126 handles
				// what follows.
				Flowable output = MatchGroup(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 126, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ThrowsSymbol to the first element as is, then requires exactly one more element.
		/// (x y) proceeds with y; (x) and (x y z) give no match. The cast throws
		/// InvalidCastException when the first element is not a Flowable.
		/// </summary>
		public Flowable BindLeadingArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ThrowsSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				}
			else
				return KStream.theEmptyStream;
			// The cdr is cast to Compound, which throws for a non-Compound tail; nil means the
			// current element is the last one.
			if ((!(exp==Compound.nil) && (!(((Compound)exp.cdr)!=Compound.nil))))
				return MatchSingleArgument(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The head must be BlockSymbol; its arguments go to the SlotOne split search.
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.BlockSymbol))!=null))
				 {
				return ExpandSingleOperand(((Compound)exp).cdr, cframe, env, globals);
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExpandOperandSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split search as ExpandSegmentsInterleaved, binding the prefix to SlotOne, matching
		/// the suffix with ExpandFirstOperand and resuming through promise code 125.
		/// </summary>
		public Flowable ExpandOperandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame eframe_ = cframe;
			Flowable output = null;
			SegmentAtom segvalue = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotOne, segvalue));
			for (; (!(exp==Compound.nil)); exp = exp.cdr, segvalue.setEnd(exp))
			if ((!(((output=ExpandFirstOperand(exp, cframe, env, globals)))==KStream.theEmptyStream)))
				 {
				Flowable final_output = output;
				
				PatternClosure dummy_this = this;
				return final_output.interleave(new GenericPromise((DelayedCallInterface)dummy_this, 125, new object[] {exp, iseg, eframe_, env, globals}));
				}
			// As in the first split search, exp is nil here, so this yields the empty stream.
			return ExpandFirstOperand(exp, cframe, env, globals);
		}
		public Flowable ExpandFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchOperandFunctor(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 124, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandOperandRun(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ExpandOperandRunInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split search binding the prefix to SlotTwo; each suffix must begin with a CallSymbol
		/// form checked by ExpandRunHead, and later splits resume through promise code 123.
		/// </summary>
		public Flowable ExpandOperandRunInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame eframe_ = cframe;
			Flowable output = null;
			SegmentAtom segvalue = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotTwo, segvalue));
			for (; (!(exp==Compound.nil)); exp = exp.cdr, segvalue.setEnd(exp))
			if ((!(((output=ExpandRunHead(exp, cframe, env, globals)))==KStream.theEmptyStream)))
				 {
				Flowable final_output = output;
				
				PatternClosure dummy_this = this;
				return final_output.interleave(new GenericPromise((DelayedCallInterface)dummy_this, 123, new object[] {exp, iseg, eframe_, env, globals}));
				}
			return ExpandRunHead(exp, cframe, env, globals);
		}
		public Flowable ExpandRunHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchOperatorFunctor(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 122, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindOperandRun(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindEmptySegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds SlotThree to the remainder from exp to the end of the list, which is empty only
		/// when exp is nil.
		/// </summary>
		public Flowable BindEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolAtoms.SlotThree, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// CallSymbol head, whose arguments go to ExpandOperatorArguments.
		/// </summary>
		public Flowable MatchOperatorFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol))!=null))
				 {
				return ExpandOperatorArguments(((Compound)exp).cdr, cframe, env, globals);
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must be a DotSymbol form; continuation 121 handles the rest.
		/// </summary>
		public Flowable ExpandOperatorArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchOperatorArgument(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 121, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindOperatorSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindOperatorArguments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds ClassAttributesSymbol to the remainder from exp to the end and returns that one
		/// frame.
		/// </summary>
		public Flowable BindOperatorArguments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolAtoms.ClassAttributesSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchOperatorArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotSymbol))!=null))
				 {
				return ExpandOperatorTail(((Compound)exp).cdr, cframe, env, globals);
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first element inside the DotSymbol form must be an IdDeclSymbol form; continuation
		/// 120 handles the rest.
		/// </summary>
		public Flowable ExpandOperatorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				Flowable output = MatchNamedFunctor(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 120, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the unchanged frame only for a list of exactly one element equalp to
		/// AddName.
		/// </summary>
		public Flowable MatchTerminalKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil) && (!(((Compound)exp.cdr)!=Compound.nil) && (!((!(exp.car.equalp(AnalysisConstants.AddName))))))))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchNamedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol))!=null))
				 {
				return MatchBoundValue2(((Compound)exp).cdr, cframe, env, globals);
				}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a single element equal to the first value of the ParamNameSymbol
		/// binding in the current frame, so the match depends on what is already bound in the frame
		/// rather than on a constant.
		/// </summary>
		public Flowable MatchBoundValue2(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil) && (!(((Compound)exp.cdr)!=Compound.nil) && (!((!(cframe.getBinding(SymbolAtoms.ParamNameSymbol).firstValue().equalp(exp.car))))))))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Checks the same CallSymbol head as MatchOperatorFunctor but hands the arguments to
			// ExpandOperandList instead.
			if (((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol))!=null))
				 {
				return ExpandOperandList(((Compound)exp).cdr, cframe, env, globals);
				}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((!(exp==Compound.nil)))
				 {
				// MatchSequenceExpression on the first argument, continuation 119 for the tail.
				Flowable output = MatchSequenceExpression(exp.car, cframe, env, globals);
				return output.flatmap(new GenericInternalFunction((DelayedCallInterface)this, 119, new object[] {exp.cdr, env, globals}));
				}
			else
				return KStream.theEmptyStream;
		}
	}
}
