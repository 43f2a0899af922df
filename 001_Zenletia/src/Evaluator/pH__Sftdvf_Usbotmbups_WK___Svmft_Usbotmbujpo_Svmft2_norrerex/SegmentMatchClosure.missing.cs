// RECONSTRUCTED members of SegmentMatchClosure: no piece of the class held them, so they were
// written from their callers (apply in .6.cs, the call switch in .5.cs, FlatMapRest in
// JLCA.Definition_End_and_means_and_generation.cs), the state layout of each label, and the twin
// chains of the same class (closure 2: .3.cs/.2.cs/JLCA, labels 32-53; closure 3: .cs and
// Svmft_Usbotmbujpo_Svmft2.norrerex.cs, labels 54-69). Every label range ends with the body label
// of its closure (11, 31, 53, 69), so labels 0-11 are closure 0's and 12-31 closure 1's.
// Matchers that create no label (nil-tail checks, the Dim comparison, the SeqTransition/Code2
// matcher) are reused from the twin chains instead of being copied again.
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Usbotmbujpo_Svmft2_norrerex
{
	using TranslatorSymbols = Zenletia.Evaluator.TranslationRules.TranslatorSymbols;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	public partial class SegmentMatchClosure : ClosureAtom
	{
		// ---- Closure 0 (labels 0-10), body BuildCaseGotoSegment (label 11). Its pattern is read off
		// that body, which uses exactly these variables: (Seq S1... (Case Val1... (SeqTransition
		// Code1... (GotoNext) S3...) EmbeddedComments1...) Blank... (Case Val2 RestVal...
		// (SeqTransition Code2...) EmbeddedComments2...) S2...). The label order (0 after GotoNext,
		// 1 Code1, 2 after SeqTransition, 3 Val1, 4 Dim, 5 after SeqTransition, 6 RestVal, 7 after
		// the second Case, 8 Blank, 9 after the first Case, 10 S1) is the one closure 2 uses for
		// the same shapes (labels 32-52).

		/// <summary>Head matcher of closure 0: a one-element list holding a Seq form, from an empty frame.</summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFallthroughSeq(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable MatchFallthroughSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Seq)) != null)
				return MatchRestInterleaved(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>Label 10: S1 shortest first; the element after it must be the falling-through Case.</summary>
		public Flowable MatchRestInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.S1, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchFallthroughCaseAfterS1(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 10, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchFallthroughCaseAfterS1(exp, cframe, env, globals);
		}
		public Flowable MatchFallthroughCaseAfterS1(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFallthroughCase(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable MatchFallthroughCase(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
				return m38970(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>Label 3: Val1 shortest first, up to the SeqTransition form.</summary>
		public Flowable m38970(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val1, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchVal1Transition(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchVal1Transition(exp, cframe, env, globals);
		}
		public Flowable MatchVal1Transition(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchVal1SeqTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable MatchVal1SeqTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				return m38972(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>Label 1: Code1 shortest first, up to the GotoNext form.</summary>
		public Flowable m38972(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code1, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchCode1GotoNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 1, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchCode1GotoNext(exp, cframe, env, globals);
		}
		public Flowable MatchCode1GotoNext(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchGotoNextFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Functor half of MatchGotoNextArguments (.4.cs, the file of closure 0's body). Also used by
		/// closure 1's copy of the same Case shape below.
		/// </summary>
		public Flowable MatchGotoNextFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.GotoNext)) != null)
				return MatchGotoNextArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>Label 0: S3 takes what follows GotoNext in the SeqTransition.</summary>
		public Flowable z138973(Compound exp, Frame cframe, Environment env, Globals globals)
			=> cframe.addBinding(new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		/// <summary>Label 2: EmbeddedComments1 takes what follows the SeqTransition in the Case.</summary>
		public Flowable z138971(Compound exp, Frame cframe, Environment env, Globals globals)
			=> cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil)));
		/// <summary>Label 9: the rest after the first Case starts the Blank run.</summary>
		public Flowable MatchTailSequence(Compound exp, Frame cframe, Environment env, Globals globals)
			=> z139037(exp, exp, cframe, env, globals);
		/// <summary>Label 8: Blank takes BlankLine forms greedily; the first other element is the next Case.</summary>
		public Flowable z139037(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Blank, segment));
			for (; exp != Compound.nil; segment.setEnd(exp))
				if ((result = MatchFallthroughBlankLine(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
						cframe = (Frame)result.getHead();
					else
						return result.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
				}
				else
					return MatchFallthroughNextCase(exp, cframe, env, globals);
			return MatchFallthroughNextCase(exp, cframe, env, globals);
		}
		/// <summary>BlankLine form: a bound Dim must repeat (CompareDimSegment, .3.cs), else label 4 binds it.</summary>
		public Flowable MatchFallthroughBlankLine(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.BlankLine)) == null)
				return KStream.theEmptyStream;
			Compound args = ((Compound)exp).cdr;
			if (cframe.getValue(TranslatorSymbols.Dim) != null) return CompareDimSegment(args, cframe, env, globals);
			return m39004(args, args, cframe, env, globals);
		}
		/// <summary>Label 4: Dim shortest first; only the split taking all arguments passes the nil check.</summary>
		public Flowable m39004(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Dim, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchEndAfterDimSegment(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchEndAfterDimSegment(exp, cframe, env, globals);
		}
		public Flowable MatchFallthroughNextCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchNextCaseValue(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The next Case: its first argument is Val2, then label 6 splits off RestVal. Closure 4
		/// takes the Default here: (Default (SeqTransition Code2...) EmbeddedComments2...).
		/// </summary>
		public Flowable MatchNextCaseValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (closureid == 4)
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Default)) == null)
					return KStream.theEmptyStream;
				return MatchRestValCode2(((Compound)exp).cdr, cframe, env, globals);
			}
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) == null || ((Compound)exp).cdr == Compound.nil)
				return KStream.theEmptyStream;
			Compound args = ((Compound)exp).cdr;
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val2, args.car));
			return m39018(args.cdr, args.cdr, cframe, env, globals);
		}
		/// <summary>Label 6: RestVal shortest first, up to the SeqTransition form (Code2 via MatchSeqTransitionCode2, .3.cs).</summary>
		public Flowable m39018(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.RestVal, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchRestValCode2(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchRestValCode2(exp, cframe, env, globals);
		}
		public Flowable MatchRestValCode2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchSeqTransitionCode2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>Label 5: EmbeddedComments2 takes what follows the SeqTransition in the next Case.</summary>
		public Flowable z139019(Compound exp, Frame cframe, Environment env, Globals globals)
			=> cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments2, new SegmentAtom(exp, Compound.nil)));
		/// <summary>Label 7: S2 takes everything after the next Case.</summary>
		public Flowable z139017(Compound exp, Frame cframe, Environment env, Globals globals)
			=> cframe.addBinding(new Binding(TranslatorSymbols.S2, new SegmentAtom(exp, Compound.nil)));

		// ---- Closure 1, labels 12-15: MatchFunctorExpression, the element FlatMapRest (JLCA...)
		// expects right after S1. The four labels have closure 0's layout for the same Case shape
		// (12 after GotoNext, 13 Code1, 14 after SeqTransition, 15 Val1), so this is that shape:
		// (Case Val1... (SeqTransition Code1... (GotoNext) S3...) EmbeddedComments1...).

		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.Case)) != null)
				return MatchSegmentEagerly(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>Label 15: Val1 shortest first, up to the SeqTransition form.</summary>
		public Flowable MatchSegmentEagerly(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Val1, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchFunctorTransition(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 15, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchFunctorTransition(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorTransition(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFunctorSeqTransition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorSeqTransition(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslatorSymbols.SeqTransition)) != null)
				return MatchSequenceInterleaved(((Compound)exp).cdr, ((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>Label 13: Code1 shortest first, up to the GotoNext form.</summary>
		public Flowable MatchSequenceInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame initialFrame = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.Code1, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((result = MatchFunctorGotoNext(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return result.interleave(new GenericPromise(this, 13, new object[] { exp, iseg, initialFrame, env, globals }));
			return MatchFunctorGotoNext(exp, cframe, env, globals);
		}
		public Flowable MatchFunctorGotoNext(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchGotoNextFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>Label 12: S3 takes what follows GotoNext in the SeqTransition.</summary>
		public Flowable MatchExpressionList(Compound exp, Frame cframe, Environment env, Globals globals)
			=> cframe.addBinding(new Binding(TranslatorSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		/// <summary>Label 14: EmbeddedComments1 takes what follows the SeqTransition in the Case.</summary>
		public Flowable MatchSequenceFrom(Compound exp, Frame cframe, Environment env, Globals globals)
			=> cframe.addBinding(new Binding(TranslatorSymbols.EmbeddedComments1, new SegmentAtom(exp, Compound.nil)));

		/// <summary>
		/// Body of closure 1 (apply case 1, label 31). EVIDENCE IS THIN: no piece or twin holds this
		/// tree. Closure 1 matches closure 0's pattern with S2 followed by a last Case
		/// (Val3/Code3/GotoN/EmbeddedComments3, matched by MatchSequenceEntry) and a Blank2 run, so
		/// this is closure 0's tree (BuildCaseGotoSegment) with S2 followed by that Case rebuilt without
		/// its trailing GotoN forms and by Blank2, exactly as closure 2's body (RunProgram) rebuilds
		/// the same Case and Blank2.
		/// </summary>
		public Flowable BuildExpansion(Environment env, Globals globals)
		{
			env.defineVariable(TranslatorSymbols.GenLabel, env.lookupVariable(TranslatorSymbols.GetNewLabel).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Goto).apply(env.lookupVariable(TranslatorSymbols.CaseLabel).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val2).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.RestVal).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.PrintWarning).apply(env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Label).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(env.lookupVariable(TranslatorSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.BlankLine).apply(AtomConstants.OneAtom.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val3).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code3).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments3).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank2).cross(Compound.appendFunc, Compound.nil))))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}

		/// <summary>
		/// Body of closure 4 (apply case 4, label 70), a case falling into the default wherever the
		/// default stands: (Seq S1... (Case Val1... (SeqTransition Code1... (GotoNext) S3...)
		/// EmbeddedComments1...) Blank... (Default (SeqTransition Code2...) EmbeddedComments2...) S2...).
		/// Written for this project: no clause took it. PatternMatchClosure 3 (RunMatchProgram), for
		/// a default that ends the switch, asks the default to repeat the case's EmbeddedComments,
		/// which a default's never do (a case's hold one segment per value), and is tried after the
		/// rules that move a default behind the cases (SyntaxRuleClosure 0, PatternClosure 1-3),
		/// which leave the case falling into the next one. Loaded after those, this clause places
		/// the goto first; its tree is RunMatchProgram's with closure 0's S2 after the Default.
		/// </summary>
		public Flowable BuildDefaultGotoSegment(Environment env, Globals globals)
		{
			env.defineVariable(TranslatorSymbols.GenLabel, env.lookupVariable(TranslatorSymbols.GetNewLabel).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.lookupVariable(TranslatorSymbols.UseGotosForCasesVb).apply(env.lookupVariable(TranslatorSymbols.Seq).apply(env.lookupVariable(TranslatorSymbols.S1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Case).apply(env.lookupVariable(TranslatorSymbols.Val1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.Code1).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Goto).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.BlankLine).apply(AtomConstants.OneAtom.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S3).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments1).cross(Compound.appendFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Blank).cross(Compound.appendFunc, env.lookupVariable(TranslatorSymbols.Default).apply(env.lookupVariable(TranslatorSymbols.SeqTransition).apply(env.lookupVariable(TranslatorSymbols.PrintWarning).apply(env.lookupVariable(TranslatorSymbols.LogNewCodeGenerated).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.IdsLabelToken).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Label).apply(env.lookupVariable(TranslatorSymbols.GenLabel).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedCommentsToken).apply(env.lookupVariable(TranslatorSymbols.Segment).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.BlankLine).apply(AtomConstants.OneAtom.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.Code2).cross(Compound.appendFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.EmbeddedComments2).cross(Compound.appendFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(TranslatorSymbols.S2).cross(Compound.appendFunc, Compound.nil))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
		}
	}
}
