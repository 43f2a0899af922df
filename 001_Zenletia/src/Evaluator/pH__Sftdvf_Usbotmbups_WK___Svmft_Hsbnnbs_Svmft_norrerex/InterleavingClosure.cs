/*
 * Rewrites a list of items by pattern matching, using one of four rule variants chosen by the
 * closure id passed to the constructor. apply runs the chosen matcher over args and gets a stream
 * of binding frames. Each matcher binds segments to Slot1, Slot2 or Rest and single items to Stat,
 * and passes over one item built with the SameLine functor. A frame is then adjoined to the
 * closure's env, and the function bound to SeqKeyword is applied to a list rebuilt from those
 * bindings. Deferred steps are GenericPromise and GenericInternalFunction objects that carry a
 * numeric label and a state array back into call, whose switch resumes the matching method.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Hsbnnbs_Svmft_norrerex
{
	/// <summary>
	/// Every continuation label created here points back into this same instance. The only instance
	/// field declared in the class is closureid, so each deferred step gets everything else it
	/// needs from its state array and from the frame passed in as arg.
	/// </summary>
	public class InterleavingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closure id 3. It starts the split search from the empty PairFrame, with
		/// the scan position and the segment start both at the head of exp, so Slot1 begins as an
		/// empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe569 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExecuteSequenceFrom(exp, exp, recframe569, env, globals);
		}

		/// <summary>
		/// Searches every split point of the list. Slot1 is bound to the prefix from iseg up to
		/// exp, and the rest is matched from exp onward. The loop stops at the first position that
		/// yields frames. A promise with label 30 resumes the search one item further on, so later
		/// split points are only explored when the stream is consumed further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequenceFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Holds the frame as it was before this call's Slot1 binding. The resumed search then
			// adds its own Slot1 binding to this frame, not to one that already carries the prefix
			// from this call.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe569 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applmethod569 = null;
			// Starts as an empty segment (iseg up to exp, both equal on the first call). The same
			// object is reused and only its end moves while no position has matched.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			// The increment moves exp first and then calls setEnd(exp), so the segment always
			// stops just before the item now being tried. For args (a b c), the first try at (a b
			// c) has Slot1 empty; after one advance exp is (b c) and Slot1 covers (a); after two
			// advances it covers (a b).
			for (; (object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object) (applmethod569 = ExecuteExpressionList(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// The frames found at this split point are combined by interleave with the
					// deferred rest of the search, so results from later split points come out
					// through the same stream.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = applmethod569;
					InterleavingClosure cdr = this;
					// This local closureid shadows the field of the same name. It is the label
					// call switches on (30 resumes ExecuteSequenceFrom), not the id of this
					// closure.
					int closureid = 30;
					// The state order (exp, iseg, recframe, env, globals) must match what case 30
					// in call reads back as state[0] to state[4]. Case 30 takes state[0].cdr, so
					// the resumed search starts one item past the current split.
					object[] state = new object[]{exp, iseg, recframe569, env, globals};
					return car.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr, closureid, state));
				}
			// Reached only when exp is nil. ExecuteExpressionList returns theEmptyStream for nil,
			// so a list with no matching split point yields no frames.
			return ExecuteExpressionList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the part of the list after the Slot1 prefix. The first item must pass
		/// EvaluateExpressionFlat, which binds Stat. Label 29 then runs ExecuteOperandList on the
		/// following items for each frame produced. An empty remainder gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateExpressionFlat(exp.car, cframe, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 29;
				// call receives the frame from the inner match as arg and reads exp.cdr, env and
				// globals back as state[0], state[1] and state[2]; the order here must stay the
				// same.
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Expects the item right after the Stat item to be a SameLine functor with no arguments.
		/// Label 28 then binds Slot2 to every item after it. An empty list, or a first item that
		/// fails the functor check, yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateFunctorArguments(exp.car, cframe, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 28;
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes exp both as the segment start and as the scan position. Slot2 therefore covers
		/// the whole remainder with no further search, so exactly one frame results even when the
		/// remainder is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot2 to a segment running from exp to nil, so it holds every remaining item. iseg
		/// is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// wfeFunctorCheckExpression with SameLine returns null when the item does not pass the
		/// check for that functor. Otherwise the result is treated as a Compound whose cdr holds
		/// the arguments, and these must be empty for a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLine)) != null)
				return FrameIfNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds only with no arguments: a nil argument list returns the incoming frame
		/// unchanged as the single result, and anything else returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs the structural check on a single item, then label 27 binds Stat to the whole item
		/// in each resulting frame. The inner match looks only at the item's head and its tail
		/// (bound to Rest), but Stat still receives the complete item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionFlat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ignore16 = null;
			ignore16 = EvaluateChecked(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = ignore16;
			InterleavingClosure cdr = this;
			int closureid = 27;
			object[] state = new object[]{exp, env, globals};
			return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
		}

		/// <summary>
		/// Adds the Stat binding to the frame produced by the inner match, so Rest and Stat both
		/// appear in the frame passed on to label 29.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// wfeCheckExpression returns null for an item that fails the check. Otherwise its result
		/// is cast to Compound and its elements are matched one by one; a failing item gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateListItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The item's first element must be one of the ten keywords accepted by
		/// EvaluateInterleaved. Label 26 then binds Rest to the element list after that head. An
		/// item with no elements gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateInterleaved(exp.car, cframe, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 26;
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses the position after the keyword head as both start and scan point, so Rest receives
		/// the full tail without any split search.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentWithKey(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest is bound to a segment from exp to nil. For an item whose elements are (K x y), with
		/// K a matching keyword, Rest covers (x y).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentWithKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Tries ImportKeyword first and chains the remaining checks through promises labelled 25
		/// down to 17. The order is ClassKeyword, MethodKeyword, SeqKeyword, IfKeyword, DoKeyword,
		/// ForKeyword, TempBlock, FloorDivide, UpgradeTodo. Results of all ten checks are merged
		/// with interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved in the promise state, so every later keyword check in
			// the chain receives the same frame as this first one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe504 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ignore12 = null;
			ignore12 = MatchKeywordDenary(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = ignore12;
			InterleavingClosure cdr = this;
			int closureid = 25;
			object[] state = new object[]{exp, recframe504, env, globals};
			return car.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr, closureid, state));
		}

		/// <summary>
		/// Matches when the item equals UpgradeTodo, or when the item is a typed expression whose
		/// getExpression() equals it. On a match the frame is returned unchanged as the single
		/// result, and nothing is bound. This is the last check in the chain, reached through label
		/// 17. The other keyword checks below work the same way with a different keyword.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.UpgradeTodo))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.UpgradeTodo))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against FloorDivide. Reached through label 18, which then defers to label 17.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.FloorDivide))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.FloorDivide))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against TempBlock. Reached through label 19, which then defers to label 18.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.TempBlock))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.TempBlock))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against ForKeyword. Reached through label 20, which then defers to label 19.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordQuaternary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ForKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against DoKeyword. Reached through label 21, which then defers to label 20.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordQuinary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.DoKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against IfKeyword. Reached through label 22, which then defers to label 21.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSenary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.IfKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against SeqKeyword. Reached through label 23, which then defers to label 22.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSeptenary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.SeqKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against MethodKeyword. Reached through label 24, which then defers to label
		/// 23.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordOctonary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.MethodKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.MethodKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Same test against ClassKeyword. Reached through label 25, which then defers to label 24.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordNonary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ClassKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ClassKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against ImportKeyword. It is the first check, called directly from
		/// EvaluateInterleaved, and the promise with label 25 starts the rest of the chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordDenary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ImportKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ImportKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Builds the result for closure id 3 from an environment that already holds the matched
		/// frame. Slot2 is crossed with appendFunc onto nil, Stat is crossed with consFunc in front
		/// of that, and Slot1 is crossed with appendFunc in front of both. The list passed to the
		/// SeqKeyword value is therefore Slot1's items, then the Stat item, then Slot2's items. For
		/// args (p q K S r), with K the keyword item and S the SameLine item, the list is (p q K
		/// r).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinedBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.SeqKeyword)).apply((env.lookupVariable(SymbolCatalog.Slot1)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(SymbolCatalog.Stat)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(SymbolCatalog.Slot2)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry point for closure id 2. Like ExecuteSequence, it starts the split search from the
		/// empty PairFrame with an empty Slot1 prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequenceStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe438 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExecuteSequenceChain(exp, exp, recframe438, env, globals);
		}

		/// <summary>
		/// Runs the same split-point search as ExecuteSequenceFrom, but tries ExecuteAlternatives
		/// at each position and resumes through label 15. recframe438 again lets the resumed search
		/// bind Slot1 on the frame from before this call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequenceChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe438 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applmethod438 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			// Advancing exp before setEnd keeps the prefix segment ending just before the position
			// being tried, exactly as in ExecuteSequenceFrom.
			for (; (object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object) (applmethod438 = ExecuteAlternatives(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = applmethod438;
					InterleavingClosure cdr = this;
					// Label 15 in call continues ExecuteSequenceChain from state[0].cdr, the item
					// after the split point that just matched.
					int closureid = 15;
					object[] state = new object[]{exp, iseg, recframe438, env, globals};
					return car.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr, closureid, state));
				}
			// exp is nil here, and ExecuteAlternatives returns theEmptyStream for nil, so
			// exhausting the list without a match yields no frames.
			return ExecuteAlternatives(exp, cframe, env, globals);
		}
		/// <summary>
		/// In this variant the SameLine item comes first. It must be a SameLine functor with no
		/// operands; label 14 then matches the keyword-headed item after it. An empty remainder
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateOperatorBody(exp.car, cframe, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 14;
				// call reads exp.cdr, env and globals back as state[0], state[1] and state[2],
				// with the frame from the SameLine check arriving as arg.
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The item after the SameLine item must pass EvaluateAlternativeFlat, which binds Stat.
		/// Label 13 then binds Slot2 to all items that follow it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteAlternativeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateAlternativeFlat(exp.car, cframe, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 13;
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Uses exp as both segment start and scan position, so Slot2 takes the whole remainder in
		/// a single frame, even when that remainder is nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Slot2 covers exp up to nil. iseg is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Checks the item's shape and head, then label 12 binds Stat to the whole item in every
		/// frame the inner match produces.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeFlat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ignore10 = null;
			ignore10 = EvaluateAlternativeChecked(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = ignore10;
			InterleavingClosure cdr = this;
			int closureid = 12;
			object[] state = new object[]{exp, env, globals};
			return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
		}

		/// <summary>
		/// Adds the Stat binding to a frame that already carries Rest from label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Stat, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same structural check as EvaluateChecked. A null result from wfeCheckExpression yields
		/// theEmptyStream; otherwise the item is walked as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeChecked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateAlternativeItems((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// The item's first element must match one of the eight keywords tried by
		/// EvaluateAlternativeInterleaved. Label 11 binds Rest to the elements after it. An empty
		/// item gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateAlternativeInterleaved(exp.car, cframe, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 11;
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Rest to the whole tail after the keyword head, with no search over split points.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeSegmentKey(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest covers exp up to nil, in the same way as BindSegmentWithKey.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegmentKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Tries ImportKeyword first and then, through labels 10 down to 4, ClassKeyword,
		/// MethodKeyword, SeqKeyword, IfKeyword, DoKeyword, ForKeyword and TempBlock. This variant
		/// accepts eight keywords; FloorDivide and UpgradeTodo are not in its chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternativeInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is kept in the promise state so that each deferred keyword check starts
			// from the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe442 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ignore8 = null;
			ignore8 = MatchAlternativeOctonary(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = ignore8;
			InterleavingClosure cdr = this;
			int closureid = 10;
			object[] state = new object[]{exp, recframe442, env, globals};
			return car.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr, closureid, state));
		}

		/// <summary>
		/// Matches TempBlock directly, or inside a typed expression, and returns the frame
		/// unchanged. It is the last check in the alternative chain, reached through label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativePrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.TempBlock))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.TempBlock))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against ForKeyword. Reached through label 5, which then defers to label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ForKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ForKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against DoKeyword. Reached through label 6, which then defers to label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTertiary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.DoKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.DoKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against IfKeyword. Reached through label 7, which then defers to label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeQuaternary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.IfKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.IfKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against SeqKeyword. Reached through label 8, which then defers to label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeQuinary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.SeqKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.SeqKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against MethodKeyword. Reached through label 9, which then defers to label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSenary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.MethodKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.MethodKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against ClassKeyword. Reached through label 10, which then defers to label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSeptenary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ClassKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ClassKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same test against ImportKeyword. It is called directly from
		/// EvaluateAlternativeInterleaved and starts the chain with label 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeOctonary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(SymbolCatalog.ImportKeyword))
			{
				if (!exp.typedExpressionp() || !exp.getExpression().equalp(SymbolCatalog.ImportKeyword))
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Accepts only an item that passes the SameLine functor check and then carries no
		/// operands; anything else gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperatorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLine)) != null)
				return FrameIfNoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// A nil operand list returns the frame as the single result; any operand present means no
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds the argument list for closure id 2 in the same way: Slot1, then Stat, then Slot2,
		/// joined with appendFunc and consFunc. For args (p S K r), with S the SameLine item before
		/// the keyword item K, the list passed to the SeqKeyword value is (p K r).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyJoinedBindingsEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.SeqKeyword)).apply((env.lookupVariable(SymbolCatalog.Slot1)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (env.lookupVariable(SymbolCatalog.Stat)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, (env.lookupVariable(SymbolCatalog.Slot2)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry point for closure id 1. There is no split search: only the first item is tested,
		/// and it must be a SameLine functor with no arguments. Label 2 then binds Slot1 to
		/// everything after it. An empty args list yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinitionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe504 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = EvaluateDefinitionFunctor(exp.car, recframe504, env, globals);
				InterleavingClosure cdr = this;
				int closureid = 2;
				// call reads exp.cdr, env and globals back as state[0] to state[2]; the frame from
				// the first-item check comes in as arg.
				object[] state = new object[]{exp.cdr, env, globals};
				return car.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdr, closureid, state));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes exp as both start and scan position, so Slot1 receives all items after the
		/// leading SameLine item in one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindDefinitionSegmentKey(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Slot1 covers exp up to nil. With args (S a b) this binds Slot1 to (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionSegmentKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Same SameLine functor check as EvaluateOperatorBody, applied to the leading item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLine)) != null)
				return DefinitionFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches only when the functor has no arguments, returning the frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinitionFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the SeqKeyword value to Slot1 appended onto nil, so the list is args without its
		/// leading SameLine item: (S a b) becomes (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.SeqKeyword)).apply((env.lookupVariable(SymbolCatalog.Slot1)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Entry point for closure id 0. It starts a split search whose prefix is bound to Slot1,
		/// beginning from the empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBodySequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe504 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return ExecuteBodyChain(exp, exp, recframe504, env, globals);
		}

		/// <summary>
		/// Same split-point loop as the other two search variants, but EvaluateSingleBody accepts
		/// only a position holding exactly one item. In practice only the last item can match, and
		/// Slot1 then covers everything before it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBodyChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame recframe504 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applmethod504 = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Slot1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			// Each failed position moves exp one item on and extends the Slot1 segment to end just
			// before it.
			for (; (object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil; exp = exp.cdr, segment.setEnd(exp)) if ((object) (applmethod504 = EvaluateSingleBody(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable car = applmethod504;
					InterleavingClosure cdr = this;
					int closureid = 0;
					// Label 0 in call resumes ExecuteBodyChain from state[0].cdr, with the same
					// iseg and the pre-binding frame recframe504.
					object[] state = new object[]{exp, iseg, recframe504, env, globals};
					return car.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr, closureid, state));
				}
			// exp is nil here, and EvaluateSingleBody rejects nil, so the result is
			// theEmptyStream.
			return EvaluateSingleBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires exactly one remaining item, since exp must be non-nil and its cdr nil. For args
		/// (a b S), the tries at (a b S) and (b S) fail, and the try at (S) matches with Slot1 = (a
		/// b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateBodyExpression(exp.car, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// That single item must be a SameLine functor; its argument list is checked next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SameLine)) != null)
				return BodyFrameIfEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list returns the frame, and any argument means no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BodyFrameIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies the SeqKeyword value to Slot1 appended onto nil, so the list is args without its
		/// trailing SameLine item: (a b S) becomes (a b).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmptyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(SymbolCatalog.SeqKeyword)).apply((env.lookupVariable(SymbolCatalog.Slot1)).cross((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.appendFunc, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Single dispatch for every deferred step created in this class. Labels 0, 4 to 10, 15, 17
		/// to 25 and 30 come from promises and read all their inputs from state. Labels 2, 11 to 14
		/// and 26 to 29 come from flatmap and take the current frame from arg. Labels 1, 3, 16 and
		/// 31 finish a match for one frame when apply was called with CallXOperator.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable applmethod446 = null;
			object[] storestate0;
			switch (label)
			{
				case 0:
				// Resumes the body split search one item past the position stored in state[0].
				applmethod446 = ExecuteBodyChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				// Final step for closure id 0 with CallXOperator: runs once for each frame found.
				case 1:
				// The frame is taken from arg.getHead() and adjoined to the closure's own env,
				// which is inherited from ClosureAtom. The result goes through the static
				// InternalFunction.addjoinresult before it is passed on.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
				// state[0] holds only globals, as stored by apply for label 1.
				applmethod446 = ApplyEmptyBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 2:
				// Continues closure id 1 after the leading SameLine item matched: binds Slot1 to
				// the rest, taken from state[0], in the frame given as arg.
				applmethod446 = BindDefinitionSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 3:
				// Final step for closure id 1 with CallXOperator. It adjoins this frame to env and
				// applies the SeqKeyword value to Slot1 in that environment.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
				applmethod446 = ApplyEmptyDefinition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 4:
				// Last step of the alternative keyword chain: runs the TempBlock check with no
				// further deferral.
				applmethod446 = MatchAlternativePrimary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
				case 5:
				// Cases 5 to 10 share one shape: run one keyword check now, then interleave its
				// result with a promise for the next lower label. Each case passes the same item,
				// frame, env and globals on.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car452 = MatchAlternativeSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr452 = this;
				int closureid452 = 4;
				// A new four-item array is built from the incoming state. The values it holds are
				// the same references the chain started with.
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car452.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr452, closureid452, storestate0));
				break;
				case 6:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car454 = MatchAlternativeTertiary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr454 = this;
				int closureid454 = 5;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car454.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr454, closureid454, storestate0));
				break;
				case 7:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car456 = MatchAlternativeQuaternary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr456 = this;
				int closureid456 = 6;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car456.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr456, closureid456, storestate0));
				break;
				case 8:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car458 = MatchAlternativeQuinary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr458 = this;
				int closureid458 = 7;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car458.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr458, closureid458, storestate0));
				break;
				case 9:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car460 = MatchAlternativeSenary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr460 = this;
				int closureid460 = 8;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car460.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr460, closureid460, storestate0));
				break;
				case 10:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car462 = MatchAlternativeSeptenary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr462 = this;
				int closureid462 = 9;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car462.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr462, closureid462, storestate0));
				break;
				case 11:
				// Binds Rest to the keyword item's tail, held in state[0], in the frame produced
				// by the alternative keyword check.
				applmethod446 = EvaluateAlternativeBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 12:
				// Binds Stat to the whole keyword-headed item kept in state[0].
				applmethod446 = BindAlternativeExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 13:
				// Binds Slot2 to all items after the Stat item, from state[0].
				applmethod446 = EvaluateAlternativeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 14:
				// After the SameLine item matched, matches the keyword-headed item that follows
				// it.
				applmethod446 = ExecuteAlternativeList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 15:
				// Resumes the closure id 2 split search one item past state[0].
				applmethod446 = ExecuteSequenceChain(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 16:
				// Final step for closure id 2 with CallXOperator: adjoins the frame, then rebuilds
				// the list through ApplyJoinedBindingsEnv.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
				applmethod446 = ApplyJoinedBindingsEnv(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 17:
				// Last step of the ten-keyword chain: the UpgradeTodo check, with no further
				// deferral.
				applmethod446 = MatchKeywordPrimary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
				case 18:
				// Cases 18 to 25 mirror cases 5 to 10 for the ten-keyword chain. Each runs one
				// check and defers the next one, ending at label 17.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car494 = MatchKeywordSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr494 = this;
				int closureid494 = 17;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car494.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr494, closureid494, storestate0));
				break;
				case 19:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car496 = MatchKeywordTertiary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr496 = this;
				int closureid496 = 18;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car496.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr496, closureid496, storestate0));
				break;
				case 20:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car498 = MatchKeywordQuaternary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr498 = this;
				int closureid498 = 19;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car498.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr498, closureid498, storestate0));
				break;
				case 21:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car500 = MatchKeywordQuinary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr500 = this;
				int closureid500 = 20;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car500.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr500, closureid500, storestate0));
				break;
				case 22:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car502 = MatchKeywordSenary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr502 = this;
				int closureid502 = 21;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car502.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr502, closureid502, storestate0));
				break;
				case 23:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car504 = MatchKeywordSeptenary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr504 = this;
				int closureid504 = 22;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car504.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr504, closureid504, storestate0));
				break;
				case 24:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car506 = MatchKeywordOctonary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr506 = this;
				int closureid506 = 23;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car506.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr506, closureid506, storestate0));
				break;
				case 25:
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable car508 = MatchKeywordNonary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				InterleavingClosure cdr508 = this;
				int closureid508 = 24;
				storestate0 = new object[]{(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
				applmethod446 = car508.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(cdr508, closureid508, storestate0));
				break;
				case 26:
				// Binds Rest to the tail of the keyword item in the frame produced by the keyword
				// match.
				applmethod446 = EvaluateSegmentBindings((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 27:
				// Binds Stat to the whole keyword-headed item, after Rest was bound.
				applmethod446 = BindExpressionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 28:
				// Binds Slot2 to everything after the SameLine item that follows Stat.
				applmethod446 = EvaluateBoundSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 29:
				// After Stat is bound, requires the next item to be a SameLine functor without
				// arguments.
				applmethod446 = ExecuteOperandList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 30:
				// Resumes the closure id 3 split search one item past state[0].
				applmethod446 = ExecuteSequenceFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 31:
				// Final step for closure id 3 with CallXOperator: adjoins the frame and rebuilds
				// the list as Slot1, Stat, Slot2.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead());
				applmethod446 = ApplyJoinedBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
			}
			// A label not listed in the switch leaves applmethod446 null, and that null is
			// returned.
			return applmethod446;
		}
		/// <summary>
		/// Chooses which rule apply runs: 3 and 2 use the two split searches around a keyword item,
		/// 1 drops a leading SameLine item, and 0 drops a trailing one.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// Stores the rule selector; env goes to the ClosureAtom base, which supplies the env read
		/// by apply and call.
		/// </summary>
		public InterleavingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the matcher picked by closureid over args. Without CallXOperator as exp, only the
		/// first frame found (stw.getHead()) is used, and the result is a single application of the
		/// SeqKeyword value. With CallXOperator, every frame is handled through flatmap and a
		/// per-frame label. When nothing matches, the code after the switch decides the result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stw = null;
			object[] state;
			switch (closureid)
			{
				// Closure id 3: keyword item, then SameLine item, inside the list. Its per-frame
				// label is 31.
				case 3:
				stw = ExecuteSequence(args, env, globals);
				// Both branches require at least one frame. The nested if without braces pairs the
				// else with the CallXOperator test, not with the empty-stream test.
				if ((object) stw != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ((object) exp != (object) SymbolCatalog.CallXOperator)
						res = ApplyJoinedBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) stw.getHead()), globals);
					else
					{
						// With CallXOperator, label 31 in call repeats the adjoin-and-apply step
						// for each frame in stw, and the streams it returns are merged through
						// flatmap.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cartmp532 = stw;
						InterleavingClosure cdrtmp532 = this;
						int closurenumbertmp532 = 31;
						state = new object[]{globals};
						res = cartmp532.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdrtmp532, closurenumbertmp532, state));
					}
				break;
				// Closure id 2: SameLine item, then keyword item. It uses ApplyJoinedBindingsEnv
				// directly, or label 16 for each frame.
				case 2:
				stw = ExecuteSequenceStart(args, env, globals);
				if ((object) stw != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ((object) exp != (object) SymbolCatalog.CallXOperator)
						res = ApplyJoinedBindingsEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) stw.getHead()), globals);
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cartmp534 = stw;
						InterleavingClosure cdrtmp534 = this;
						int closurenumbertmp534 = 16;
						state = new object[]{globals};
						res = cartmp534.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdrtmp534, closurenumbertmp534, state));
					}
				break;
				// Closure id 1: leading SameLine item. It uses ApplyEmptyDefinition directly, or
				// label 3 for each frame.
				case 1:
				stw = ExecuteDefinitionSequence(args, env, globals);
				if ((object) stw != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ((object) exp != (object) SymbolCatalog.CallXOperator)
						res = ApplyEmptyDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) stw.getHead()), globals);
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cartmp536 = stw;
						InterleavingClosure cdrtmp536 = this;
						int closurenumbertmp536 = 3;
						state = new object[]{globals};
						res = cartmp536.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdrtmp536, closurenumbertmp536, state));
					}
				break;
				// Closure id 0: trailing SameLine item. It uses ApplyEmptyBody directly, or label
				// 1 for each frame.
				case 0:
				stw = ExecuteBodySequence(args, env, globals);
				if ((object) stw != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					if ((object) exp != (object) SymbolCatalog.CallXOperator)
						res = ApplyEmptyBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) stw.getHead()), globals);
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cartmp538 = stw;
						InterleavingClosure cdrtmp538 = this;
						int closurenumbertmp538 = 1;
						state = new object[]{globals};
						res = cartmp538.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(cdrtmp538, closurenumbertmp538, state));
					}
				break;
			}
			// No match: with CallXOperator the result is theEmptyStream, and a SymbolAtom exp is
			// returned unchanged. Any other exp throws UnknownErrorException, whose message is
			// exp.ToString(), or "Out of the language" when exp is null. For a closureid outside 0
			// to 3 no case runs and stw stays null, so this block is skipped.
			if ((object) stw == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				if ((object) exp == (object) SymbolCatalog.CallXOperator)
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					res = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
			// res is null only when no switch case ran.
			return res;
		}
	}
}
