using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	/// <summary>
	/// RECONSTRUCTED members: none of these exists in the sources; they are written from their
	/// callers (call switch, apply, PatternClosure.cs), from the label layout and from the
	/// other three rules of this closure, which are generated from the same patterns.
	/// Each closureid owns a contiguous label block (0: 0-17, 1: 18-34, 2: 35-53, 3: 54-64); in a
	/// block the labels inside the elements come first, in element order, then the
	/// sequence-level labels from the last element back to S1, then the body label.
	/// </summary>
	public partial class PatternClosure : ClosureAtom
	{
		// ---- closureid 2 (labels 35-53). Element matchers exist: matchDefault (35-37),
		// MatchCountFunctor (38), MatchBindingFunctor (39-40), MatchFunctorExpression (41-44),
		// InterleaveSegmentMatches/MatchLiteralSegment (45). What is missing is the top matcher,
		// the sequence level (labels 46-52) and the BlankLine head of the Dim2 element. The body
		// is transformRange0, whose variables fix the pattern:
		// (Seq S1... (Default ...) Blank... (Case Val2 ...) S2... (Case Val3... ...) Blank2...),
		// Blank items being (BlankLine Dim...) and Blank2 items (BlankLine Dim2...). Written
		// after closureid 1 (actionrule, EvaluateSegments, EvaluateInterleaved,
		// EvaluateSegmentsWithEnd), which has the same sequence shape.

		/// <summary>Head matcher of closureid 2: exactly one argument, a Seq form.</summary>
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
				return MatchPatternSeq(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchPatternSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null)
				return MatchCountedTail(((Compound) exp).cdr, ((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>Label 52: split search for S1, shortest first; longer splits go to promise 52.</summary>
		public Flowable MatchCountedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable cons = null;
			SegmentAtom temp_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, temp_seg));
			for (; exp != Compound.nil; exp = exp.cdr, temp_seg.setEnd(exp))
				if ((cons = MatchDefaultAfterS1(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return cons.interleave(new GenericPromise(this, 52, new object[]{exp, iseg, tcframe, env, globals}));
			return MatchDefaultAfterS1(exp, cframe, env, globals);
		}

		/// <summary>The element after S1 must be the Default form; the rest goes on through label 51.</summary>
		public Flowable MatchDefaultAfterS1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return matchDefault(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 51, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>Label 51: what follows the Default form starts the Blank run.</summary>
		public Flowable MatchCountedStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchInterleavedFrom(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 50: Blank takes the run of (BlankLine Dim...) items, one frame carried in place,
		/// several frames continued through label 50; then the (Case Val2 ...) element.
		/// </summary>
		public Flowable MatchInterleavedFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmp = null;
			SegmentAtom binding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, binding));
			while (exp != Compound.nil)
			{
				if ((tmp = MatchCountFunctor(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tmp.isSingletonStream())
						cframe = (Frame) tmp.getHead();
					else
						return tmp.flatmap(new GenericInternalFunction(this, 50, new object[]{exp, iseg, env, globals}));
				}
				else
					return MatchCaseAfterBlank(exp, cframe, env, globals);
				binding.setEnd(exp);
			}
			return MatchCaseAfterBlank(exp, cframe, env, globals);
		}

		public Flowable MatchCaseAfterBlank(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchBindingFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 49, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>Label 49: what follows (Case Val2 ...) starts the S2 split search.</summary>
		public Flowable MatchElementsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFlexibleRest(exp, exp, cframe, env, globals);
		}

		/// <summary>Label 48: split search for S2; each remainder must start with (Case Val3... ...).</summary>
		public Flowable MatchFlexibleRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tcframe = cframe;
			Flowable cons = null;
			SegmentAtom temp_seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S2, temp_seg));
			for (; exp != Compound.nil; exp = exp.cdr, temp_seg.setEnd(exp))
				if ((cons = MatchCaseAfterS2(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return cons.interleave(new GenericPromise(this, 48, new object[]{exp, iseg, tcframe, env, globals}));
			return MatchCaseAfterS2(exp, cframe, env, globals);
		}

		public Flowable MatchCaseAfterS2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFunctorExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 47, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>Label 47: what follows (Case Val3... ...) is the Blank2 run.</summary>
		public Flowable MatchFlexibleStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentStep(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 46: Blank2 takes the run of (BlankLine Dim2...) items and must reach the end of
		/// the Seq arguments.
		/// </summary>
		public Flowable InterleaveSegmentStep(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tmp = null;
			SegmentAtom binding = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank2, binding));
			while (exp != Compound.nil)
			{
				if ((tmp = MatchTrailingBlankLine(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tmp.isSingletonStream())
						cframe = (Frame) tmp.getHead();
					else
						return tmp.flatmap(new GenericInternalFunction(this, 46, new object[]{exp, iseg, env, globals}));
				}
				else
					return CheckTrailingBlankEnd(exp, cframe, env, globals);
				binding.setEnd(exp);
			}
			return CheckTrailingBlankEnd(exp, cframe, env, globals);
		}

		public Flowable CheckTrailingBlankEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A (BlankLine Dim2...) item: a Dim2 already bound is compared by MatchLiteralSegment,
		/// otherwise InterleaveSegmentMatches (label 45) binds it.
		/// </summary>
		public Flowable MatchTrailingBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) == null)
				return KStream.theEmptyStream;
			Compound args = ((Compound) exp).cdr;
			if (cframe.getValue(TranslatorSymbols.Dim2) != null)
				return MatchLiteralSegment(args, cframe, env, globals);
			return InterleaveSegmentMatches(args, args, cframe, env, globals);
		}

		// ---- closureid 3 (labels 54-64). PatternClosure.cs has its head matcher
		// (MatchSingleElement) and labels 55-63; it called three members that exist nowhere
		// (m39884, m39888, m39890, now named below) and label 54 and the body had no method.
		// Its pattern: (Seq S1... E1 Blank... (Case Val RestVal... (SeqTransition Code3...)
		// EmbeddedComments2...) Blank2...).

		/// <summary>
		/// E1, the element after S1 (was m39884). EVIDENCE IS THIN: only its call site and
		/// label 54 (one arg-driven continuation, the only label inside E1) are known. Written as
		/// (Default (SeqTransition Code1...) EmbeddedComments1...), the first element of
		/// closureid 1 (MatchGroup, one inner label), which has exactly that label layout; the
		/// names Code1 and EmbeddedComments1 are the ones every other rule here uses inside Default.
		/// </summary>
		public Flowable MatchLeadingDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) != null)
				return MatchLeadingDefaultArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchLeadingDefaultArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchLeadingTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 54, new object[]{exp.cdr, env, globals}));
			return KStream.theEmptyStream;
		}

		/// <summary>(SeqTransition Code1...): Code1 takes all the arguments (assumed, see above).</summary>
		public Flowable MatchLeadingTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				return cframe.addBinding(new Binding(TranslatorSymbols.Code1, new SegmentAtom(((Compound) exp).cdr, Compound.nil)));
			return KStream.theEmptyStream;
		}

		/// <summary>Label 54: the rest of the Default form is bound to EmbeddedComments1 (assumed, see above).</summary>
		public Flowable MatchRepeatedStep(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Was m39888: a Dim already bound must be repeated element for element (equalp) and
		/// the BlankLine arguments must end there; same as MatchBoundSegment3 for closureid 0.
		/// </summary>
		public Flowable MatchBoundCallSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound current = null;
			Sexp value = cframe.getBinding(TranslatorSymbols.Dim).firstValue();
			if (value is SegmentAtom)
			{
				end = ((SegmentAtom) value).getEnd();
				current = ((SegmentAtom) value).getStart();
			}
			else
				throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
			for (; current != end; current = current.cdr, exp = exp.cdr)
				if (exp == Compound.nil || !exp.car.equalp(current.car))
					return KStream.theEmptyStream;
			return CheckCallSegmentEnd(exp, cframe, env, globals);
		}

		/// <summary>Was m39890: after Dim nothing may be left of the BlankLine arguments.</summary>
		public Flowable CheckCallSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body of closureid 3 (apply, and label 64). EVIDENCE IS THIN: no body for this rule
		/// exists. Written after ComposeMatcher (closureid 1), whose rule has the same shape with
		/// one more Case and which moves the Default form behind the last Case:
		/// (UseGotosForCasesVb (Seq S1... (Case Val RestVal... (SeqTransition Code3...)
		/// EmbeddedComments2...) Blank2... (Default (SeqTransition Code1...) EmbeddedComments1...)
		/// Blank...)). Val is a single element here, so it is consed, not appended.
		/// </summary>
		public Flowable ComposeRepeatedMatcher(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(
				env.lookupVariable(TranslatorSymbols.Seq).apply(
					env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc,
						env.lookupVariable(TranslatorSymbols.Case).apply(
							env.lookupVariable(TranslatorSymbols.Val).cross(Compound.consFunc,
								env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc,
									env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
										env.lookupVariable(TranslatorSymbols.Code3).cross(Compound.appendFunc, Compound.nil),
										null, globals).cross(Compound.consFunc,
									env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, Compound.nil)))),
							null, globals).cross(Compound.consFunc,
						env.lookupVariable(TranslatorSymbols.Blank2).cross(Compound.appendFunc,
							env.lookupVariable(TranslatorSymbols.Default).apply(
								env.lookupVariable(TranslatorSymbols.SeqTransition).apply(
									env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, Compound.nil),
									null, globals).cross(Compound.consFunc,
								env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc, Compound.nil)),
								null, globals).cross(Compound.consFunc,
							env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, Compound.nil))))),
					null, globals).cross(Compound.consFunc, Compound.nil),
				null, globals);
		}
	}
}
