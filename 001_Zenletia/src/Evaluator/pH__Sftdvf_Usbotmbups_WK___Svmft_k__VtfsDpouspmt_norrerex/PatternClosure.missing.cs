// Reconstructed members of PatternClosure. They are the targets of continuation labels 24, 25, 29,
// 31, 32 and 33, which the call switch (src/PatternClosure.cs) names but no piece of the
// class defines. No piece of this class creates any of these labels today, so none of this code can
// be reached from the current code.
//
// Evidence for 24-33. Labels 23-48 form the second GetProperties rule. 23 is created by
// MatchHeadThenFlatmapRest (PatternClosure.ParamSegmentMatchers.cs), 34-38 by PatternClosure.FormSequenceMatchers.cs, and 39-48 by
// PatternClosure.PropertyAnalysisGoals.cs/FormSequenceMatchers.cs. Its twin for IEvents is labels 79-90 (PatternClosure.SequenceAndLambdaEvaluators.cs and
// Evaluator/PatternClosure.KeywordFunctorMatchers.cs):
//   79/80/81 <-> 23/24/25  parameter-list loop: (Param (IdDecl ...) ParamName ...) in ParamSlotOne/Two
//   82/83    <-> 26/27     (Call (Dot (Super) GetProperties) (IdDecl ParamName))
//   84/85    <-> 28/29     (Call (Dot (IdDecl ParamName) Add) (IdDecl PropertyInfoName))
//   86-89    <-> 30-33     SlotThree rest, SlotTwo loop, SlotOne loop of the block body
//   90       <-> 34
// The first GetProperties rule (labels 3-16) has the same shapes, and its label-free matchers are
// reused here. Two methods in PatternClosure.ParamSegmentMatchers.cs are called by nothing: MatchFunctorThenRest is
// the Param head of loop 25, and BindWholeSegment is the ParamSlotTwo binder of label 24.
// PropertyInfoName is read by ApplyKeywordProcedure (label 39) but bound nowhere, just as
// EventInfoName is bound by the twin of label 29 (BindSingleElement).
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	public partial class PatternClosure : ClosureAtom
	{
		// ---- labels 24, 25: the parameter-list loop (twin of labels 4/5 and 80/81) ----

		/// <summary>
		/// Label 24: the parameters after the matched Param form become the ParamSlotTwo segment.
		/// </summary>
		public Flowable MatchBoundHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindWholeSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 25: the ParamSlotOne prefix grows one parameter at a time, and the rest must start
		/// with the Param form. The promise keeps the frame from before the binding.
		/// </summary>
		public Flowable InterleaveBoundSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable fl = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ParamSlotOne, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((fl = MatchBoundParameter(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return fl.interleave(new GenericPromise(this, 25, new object[] { exp, iseg, oframe, env, globals }));
			// exp is nil here, so this gives the empty stream.
			return MatchBoundParameter(exp, cframe, env, globals);
		}

		public Flowable MatchBoundParameter(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchFunctorThenRest(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		// ---- labels 29-33: the block body (twin of labels 85-89 and 12-16) ----

		/// <summary>
		/// Label 29: the single argument of Add must be an IdDecl form. Its one operand is bound to
		/// PropertyInfoName, which ApplyKeywordProcedure compares later.
		/// </summary>
		public Flowable MatchNestedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchNestedTailForm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchNestedTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdDeclSymbol)) != null)
				return BindPropertyInfoName(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindPropertyInfoName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return cframe.addBinding(new Binding(SymbolAtoms.PropertyInfoNameSymbol, exp.car));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 31: the SlotTwo prefix grows, and the rest must start with the Add call.
		/// </summary>
		public Flowable InterleaveNestedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable fl = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotTwo, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((fl = MatchNestedStatement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return fl.interleave(new GenericPromise(this, 31, new object[] { exp, iseg, oframe, env, globals }));
			return MatchNestedStatement(exp, cframe, env, globals);
		}

		public Flowable MatchNestedStatement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchAddCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// (Call (Dot (IdDecl ParamName) Add) ...). The Dot part is the first rule's
		/// MatchOptionalFunctor2, which resumes through label 8 rather than 28 with the same check.
		/// </summary>
		public Flowable MatchAddCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.CallSymbol)) != null)
				return MatchAddCallArgs(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchAddCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchOptionalFunctor2(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 32: after the super call, the SlotTwo search starts with an empty segment.
		/// </summary>
		public Flowable BindNestedHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveNestedSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 33: the SlotOne prefix of the block grows, and the rest must start with the call
		/// (Call (Dot (Super) GetProperties) (IdDecl ParamName)). That call is matched by the first
		/// rule's MatchExpressionHead, which resumes through labels 6 and 7 rather than 26 and 27
		/// with the same checks.
		/// </summary>
		public Flowable InterleaveNestedMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame oframe = cframe;
			Flowable fl = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.SlotOne, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
				if ((fl = MatchNestedCall(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return fl.interleave(new GenericPromise(this, 33, new object[] { exp, iseg, oframe, env, globals }));
			return MatchNestedCall(exp, cframe, env, globals);
		}

		public Flowable MatchNestedCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return MatchExpressionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
	}
}
