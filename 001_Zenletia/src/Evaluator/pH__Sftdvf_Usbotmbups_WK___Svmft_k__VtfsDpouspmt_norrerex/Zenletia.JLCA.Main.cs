/*
 * Matches parsed s-expression patterns against expressions and yields a stream of binding frames,
 * where KStream.theEmptyStream means no match and a returned Frame stands for one successful
 * match. Most methods test one level of structure: WfeHelper functor checks take off a head symbol
 * and pass the argument list on, list matchers match the head and then flatmap a tagged
 * GenericInternalFunction over the tail, and binders add one symbol binding to the frame. Guard
 * steps adjoin a candidate frame to the environment, call a predicate found there, and keep the
 * frame only when the answer is not Globals.FALSE. Segment matching tries successive split points
 * lazily through interleave.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_k__VtfsDpouspmt_norrerex
{
	using SymbolAtoms = Zenletia.Evaluator.UserControlRules.SymbolAtoms;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	public partial class PatternClosure:ClosureAtom
	{
		/// <summary>
		/// Binds the first element under FieldNameSymbol and keeps that frame only if the
		/// EqualSymbol guard passes. Each surviving frame is then flatmapped through continuation
		/// tag 99, which carries the tail, env and globals. An empty list yields no frames.
		/// </summary>
		public Flowable EvaluateSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ((Flowable) (ApplyMatchOutcome(BindFirstItem(exp.car, cframe, env, globals), env, globals))).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 99, new System.Object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts only a two-element list whose head equals AnalysisConstants.IntegerZero. For
		/// example, (0 X) goes on to match X, while (0), (0 X Y) or (1 X) yield the empty stream.
		/// </summary>
		public Flowable MatchSingleKeywordForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(exp == Compound.nil) && exp.car.equalp((Sexp) (AnalysisConstants.IntegerZero)))
				exp = exp.cdr;
			else
				return KStream.theEmptyStream;
			if ( !(exp == Compound.nil) && exp.cdr == Compound.nil)
				return MatchFunctorExpression(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The check returns null unless exp is a form headed by NewSymbol. On success, the form's
		/// argument list must hold exactly one element.
		/// </summary>
		public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (SymbolAtoms.NewSymbol))) != null)
				return MatchSingleElement5(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSingleElement5(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !(exp == Compound.nil) && exp.cdr == Compound.nil)
				return MatchFunctorWithRest(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchFunctorExpression, but the form must be headed by CallSymbol. Its
		/// arguments are then matched as a list by EvaluateOperands.
		/// </summary>
		public Flowable MatchFunctorWithRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (SymbolAtoms.CallSymbol))) != null)
				return EvaluateOperands(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first operand must be an IdDeclSymbol form naming EventInfoName. The remaining
		/// operands are handed to continuation tag 98 for each frame that survives.
		/// </summary>
		public Flowable EvaluateOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ((Flowable) (MatchUnaryFunctorArg(exp.car, cframe, env, globals))).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 98, new System.Object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects at least two elements. The first is bound under UserControlClassNameSymbol. The
		/// second is bound under EventShortNameSymbol and must pass the ComparePropertyNamesSymbol
		/// guard, and the rest goes to continuation tag 97. A one-element list yields the empty
		/// stream even though the first binding was made.
		/// </summary>
		public Flowable BindFirstAndEvaluate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.UserControlClassNameSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return ((Flowable) (ApplyMatchResult2(BindSingleItem(exp.car, cframe, env, globals), env, globals))).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 97, new System.Object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the head under EventTypeClassSymbol. Everything after it, including an empty tail,
		/// is bound as one segment under EventAttributesSymbol, so a non-empty list always yields a
		/// frame here.
		/// </summary>
		public Flowable BindPatternAndMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.EventTypeClassSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegmentPattern(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// A SegmentAtom with end Compound.nil covers exp through to the end of the list.
			return cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.EventAttributesSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Guard step for ComparePropertyNamesSymbol. An empty input yields no frames. A single
		/// non-FALSE answer passes the original frame through, and a single FALSE drops it. An
		/// answer with several values is flatmapped through tag 96 together with the frame.
		/// </summary>
		public Flowable ApplyMatchResult2(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable answer = null;
				// The frame is adjoined to env so that the predicate and its arguments are looked
				// up with the new bindings visible.
				answer = ApplySubstitution(env.adjoin((Frame) (System.Object) (matchresult)), globals);
				if (answer == KStream.theEmptyStream) answer = KStream.theEmptyStream;
				else if (answer.isSingletonStream()) if (answer != Globals.FALSE)
					answer = matchresult;
				else answer = KStream.theEmptyStream;
				else answer = ((Flowable) (answer)).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 96, new System.Object[]{matchresult})));
				return answer;
			}
		}
		public Flowable ApplySubstitution(Environment env, Globals globals)
		{
			// Looks up ComparePropertyNamesSymbol and applies it to an argument list built by
			// consing the values of EventNameSymbol and EventShortNameSymbol onto nil, in that
			// order.
			return ((Flowable) (env.lookupVariable(SymbolAtoms.ComparePropertyNamesSymbol))).apply(env.lookupVariable(SymbolAtoms.EventNameSymbol).cross((InternalFunction) (Compound.consFunc), env.lookupVariable(SymbolAtoms.EventShortNameSymbol).cross((InternalFunction) (Compound.consFunc), Compound.nil)), null, globals);
		}
		public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A Frame is itself a Flowable, so returning it reports one successful match.
			cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.EventShortNameSymbol, (Flowable) (exp)));
			return cframe;
		}
		public Flowable MatchUnaryFunctorArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (SymbolAtoms.IdDeclSymbol))) != null)
				return MatchTerminalKeyword2(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only for a one-element argument list equal to EventInfoName. For example,
		/// (EventInfoName) returns the frame, while () or (EventInfoName x) do not.
		/// </summary>
		public Flowable MatchTerminalKeyword2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) (AnalysisConstants.EventInfoName)))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same guard logic as ApplyMatchResult2, but it uses the EqualSymbol predicate from
		/// ApplyAlternateSubstitution and continuation tag 95.
		/// </summary>
		public Flowable ApplyMatchOutcome(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable answer = null;
				answer = ApplyAlternateSubstitution(env.adjoin((Frame) (System.Object) (matchresult)), globals);
				if (answer == KStream.theEmptyStream) answer = KStream.theEmptyStream;
				else if (answer.isSingletonStream()) if (answer != Globals.FALSE)
					answer = matchresult;
				else answer = KStream.theEmptyStream;
				else answer = ((Flowable) (answer)).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 95, new System.Object[]{matchresult})));
				return answer;
			}
		}
		public Flowable ApplyAlternateSubstitution(Environment env, Globals globals)
		{
			// Calls EqualSymbol on the values of FieldNameSymbol and EventInfoNameSymbol, in that
			// order.
			return ((Flowable) (env.lookupVariable(SymbolAtoms.EqualSymbol))).apply(env.lookupVariable(SymbolAtoms.FieldNameSymbol).cross((InternalFunction) (Compound.consFunc), env.lookupVariable(SymbolAtoms.EventInfoNameSymbol).cross((InternalFunction) (Compound.consFunc), Compound.nil)), null, globals);
		}
		public Flowable BindFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.FieldNameSymbol, (Flowable) (exp)));
			return cframe;
		}
		/// <summary>
		/// Applies the same IdDeclSymbol and EventInfoName test as MatchUnaryFunctorArg and
		/// MatchTerminalKeyword2.
		/// </summary>
		public Flowable MatchKeywordTerminal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (SymbolAtoms.IdDeclSymbol))) != null)
				return CheckTerminalKeyword(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable CheckTerminalKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp) (AnalysisConstants.EventInfoName)))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// A ModifiersSymbol form binds its whole argument list, even an empty one, as a segment
		/// under EventInfoModifiersSymbol.
		/// </summary>
		public Flowable MatchSegmentForm2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (SymbolAtoms.ModifiersSymbol))) != null)
				return BindSegmentRest(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.EventInfoModifiersSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Only a SegmentAtom is accepted. Its contents are searched for a split point by
		/// InterleaveMatches.
		/// </summary>
		public Flowable MatchSegmentAtom2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return ExpandSegment2(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable ExpandSegment2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveMatches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// saveframe keeps the frame from before MethodSlotOne is bound, so the deferred promise
		/// starts from it. newSegment begins at iseg with end exp, which is an empty prefix. The
		/// loop update advances exp first and then calls setEnd with the new exp. For a list (a b
		/// c), the attempts run with the prefix empty, (a) and (a b), and the remainder is matched
		/// from a, b and c in turn.
		/// </summary>
		public Flowable InterleaveMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable temp = null;
			SegmentAtom newSegment = new SegmentAtom(iseg, exp);
			cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.MethodSlotOne, (Flowable) (newSegment)));
			for (; exp != Compound.nil ; exp = exp.cdr, newSegment.setEnd(exp))
				if ((temp = MatchRemainingItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return ((Flowable) (temp)).interleave((Forzable) (new GenericPromise((DelayedCallInterface) this, 94, new System.Object[]{exp, iseg, saveframe, env, globals})));
			// The loop only ends when exp is Compound.nil, so this call always yields the empty
			// stream.
			return MatchRemainingItems(exp, cframe, env, globals);
		}
		public Flowable MatchRemainingItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head must match MatchRestElement, and the tail goes to continuation tag 93.
			if (exp != Compound.nil)
				return ((Flowable) (MatchRestElement(exp.car, cframe, env, globals))).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 93, new System.Object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindSegmentRestPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment4(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegment4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds the whole list as one segment under MethodSlotTwo. Matching this way cannot
			// fail.
			return cframe = (Frame) cframe.addBinding(new Binding(SymbolAtoms.MethodSlotTwo, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchRestElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The element must be a MethodDeclSymbol form. Its argument list is matched element by
			// element in MatchRestSequence.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) (SymbolAtoms.MethodDeclSymbol))) != null)
				return MatchRestSequence(((Compound) (exp)).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchRestSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first argument is matched by MatchSingleArgumentForm, and the rest goes to
			// continuation tag 92.
			if (exp != Compound.nil)
				return ((Flowable) (MatchSingleArgumentForm(exp.car, cframe, env, globals))).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 92, new System.Object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
		public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head is matched by MatchEmptyList and the tail by continuation tag 91. An empty
			// list yields no frames.
			if (exp != Compound.nil)
				return ((Flowable) (MatchEmptyList(exp.car, cframe, env, globals))).flatmap((InternalFunction) (new GenericInternalFunction((DelayedCallInterface) this, 91, new System.Object[]{exp.cdr, env, globals})));
			else
				return KStream.theEmptyStream;
		}
	}
}
