/*
 * Tests whether a parsed expression names one of a fixed set of event-argument types. On success
 * it returns the unchanged frame as a one-frame stream, and on failure the empty stream. smatch
 * seeds an empty frame and calls Evaluate, which tries fourteen alternatives: seven bare id forms
 * and seven dot forms nested to the left with an id innermost. The alternatives are chained lazily
 * through Interleave promises labelled 30 down to 18. Each dot form matches its left operand
 * first, then feeds every resulting frame through Continue, labelled 17 down to 0, to check the
 * right operand. call maps both kinds of label back to methods, so a label and its target must be
 * changed together.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.JLCA.AwtEventHandling
{
	/// <summary>Matches an event-argument type, given either by its short name or qualified by its namespace.</summary>
	public class PatternSequenceForm : Property {

		/// <summary>
		/// Tries the first alternative, a bare id equal to SystemEventArgsTypeName, and defers the
		/// other thirteen behind label 30. When that promise is forced, call(30) runs
		/// ForwardFourteen and defers label 29, and so on down to label 18, so each forced promise
		/// adds exactly one alternative.
		/// </summary>
		public Flowable Evaluate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return Interleave(DispatchNinetyFive(exp, cframe, env, globals), 30, exp, cframe, env, globals);
		}

		/// <summary>
		/// The last alternative, reached only from label 18, which defers nothing further. Like
		/// every ForwardX method it just gives call a single entry point per alternative.
		/// </summary>
		public Flowable ForwardTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchFifteen(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 19; tries the form whose final operand is ControlEventArgsName under
		/// the SystemNamespaceName, WindowsNamespaceName, FormsNamespaceName chain.
		/// </summary>
		public Flowable ForwardThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchTwentyThree(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 20; same three-level chain as ForwardThree, ending in
		/// MouseEventArgsName.
		/// </summary>
		public Flowable ForwardFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchThirtyFour(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 21; same chain, ending in ScrollEventArgsName.
		/// </summary>
		public Flowable ForwardFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchFortyFive(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 22; same chain, ending in KeyEventArgsName.
		/// </summary>
		public Flowable ForwardSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchFiftySix(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 23; same chain, ending in KeyPressEventArgsName.
		/// </summary>
		public Flowable ForwardSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchSixtySeven(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 24; the shortest dot form, (dot (id SystemNamespaceName)
		/// EventArgsName), with only one level of nesting.
		/// </summary>
		public Flowable ForwardEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchSeventyEight(exp, cframe, env, globals);
		}

		/// <summary>
		/// ForwardNine through ForwardFourteen are reached from labels 25 to 30 and each try one
		/// bare (id X) form. This one accepts CancelEventArgsTypeName.
		/// </summary>
		public Flowable ForwardNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchEightyThree(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 26; bare id ControlEventArgsTypeName.
		/// </summary>
		public Flowable ForwardTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchEightyFive(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 27; bare id MouseEventArgsTypeName.
		/// </summary>
		public Flowable ForwardEleven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchEightySeven(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 28; bare id ScrollEventArgsTypeName.
		/// </summary>
		public Flowable ForwardTwelve(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchEightyNine(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 29; bare id KeyEventArgsTypeName.
		/// </summary>
		public Flowable ForwardThirteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchNinetyOne(exp, cframe, env, globals);
		}

		/// <summary>
		/// Reached from label 30, the first promise forced after Evaluate's own alternative; bare
		/// id KeyPressEventArgsTypeName.
		/// </summary>
		public Flowable ForwardFourteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return DispatchNinetyThree(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts (dot L R) where L is (dot (id SystemNamespaceName) ComponentModelName) and R
		/// equals CancelEventArgsName. A non-null result from the functor check is cast to
		/// Compound, and its cdr is the operand list passed on.
		/// </summary>
		public Flowable DispatchFifteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSixteen(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the left operand first and then flatmaps every frame it yields into label 17,
		/// which checks the right operand against that frame. An empty operand list fails at once
		/// with the empty stream.
		/// </summary>
		public Flowable ChainSixteen(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchEighteen(exp.car, cframe, env, globals), 17, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Reached through call(17), with cframe being a frame produced by the left operand. Passes
		/// only if exactly one operand remains and it equals CancelEventArgsName.
		/// </summary>
		public Flowable MatchSeventeen(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.CancelEventArgsName);
		}

		/// <summary>
		/// Middle level of the ComponentModelName form: another dot whose own operands are handed
		/// to ChainNineteen.
		/// </summary>
		public Flowable DispatchEighteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainNineteen(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Left operand must be (id SystemNamespaceName); label 16 then requires the single
		/// remaining operand to equal ComponentModelName.
		/// </summary>
		public Flowable ChainNineteen(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchTwentyOne(exp.car, cframe, env, globals), 16, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTwenty(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.ComponentModelName);
		}

		/// <summary>
		/// Innermost level of the ComponentModelName form; unlike the dot levels, the operand list
		/// goes straight to a MatchSole check with no further nesting.
		/// </summary>
		public Flowable DispatchTwentyOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchTwentyTwo(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTwentyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// Outer level of the ControlEventArgsName form. The four dispatchers below it peel one dot
		/// each until the innermost id is reached.
		/// </summary>
		public Flowable DispatchTwentyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainTwentyFour(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Left operand goes to DispatchTwentySix; label 15 then checks for ControlEventArgsName as
		/// the sole right operand.
		/// </summary>
		public Flowable ChainTwentyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchTwentySix(exp.car, cframe, env, globals), 15, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTwentyFive(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.ControlEventArgsName);
		}

		/// <summary>
		/// Second dot level; its right operand is checked for FormsNamespaceName through label 14.
		/// </summary>
		public Flowable DispatchTwentySix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainTwentySeven(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainTwentySeven(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchThirty(exp.car, cframe, env, globals), 14, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTwentyEight(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.FormsNamespaceName);
		}

		/// <summary>
		/// Third dot level; its right operand is checked for WindowsNamespaceName through label 13.
		/// </summary>
		public Flowable DispatchThirty(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainThirtyOne(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainThirtyOne(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchThirtyTwo(exp.car, cframe, env, globals), 13, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchTwentyNine(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.WindowsNamespaceName);
		}

		/// <summary>
		/// Innermost (id SystemNamespaceName) of the ControlEventArgsName form. Success here
		/// returns the frame, which then flows outward through labels 13, 14 and 15 in turn.
		/// </summary>
		public Flowable DispatchThirtyTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchThirtyThree(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchThirtyThree(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// Outer level of the MouseEventArgsName form. It has the same shape as DispatchTwentyThree
		/// but uses its own chain of dispatchers and labels 10, 11 and 12.
		/// </summary>
		public Flowable DispatchThirtyFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainThirtyFive(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 12 checks the final operand for MouseEventArgsName once the nested left side has
		/// produced a frame.
		/// </summary>
		public Flowable ChainThirtyFive(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchThirtySeven(exp.car, cframe, env, globals), 12, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchThirtySix(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.MouseEventArgsName);
		}

		public Flowable DispatchThirtySeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainThirtyEight(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainThirtyEight(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchForty(exp.car, cframe, env, globals), 11, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchThirtyNine(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.FormsNamespaceName);
		}

		public Flowable DispatchForty(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainFortyOne(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainFortyOne(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchFortyThree(exp.car, cframe, env, globals), 10, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFortyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.WindowsNamespaceName);
		}

		public Flowable DispatchFortyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchFortyFour(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFortyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// Outer level of the ScrollEventArgsName form, using labels 7, 8 and 9.
		/// </summary>
		public Flowable DispatchFortyFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainFortySix(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainFortySix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchFortyEight(exp.car, cframe, env, globals), 9, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFortySeven(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.ScrollEventArgsName);
		}

		public Flowable DispatchFortyEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainFortyNine(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainFortyNine(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchFiftyOne(exp.car, cframe, env, globals), 8, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFifty(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.FormsNamespaceName);
		}

		public Flowable DispatchFiftyOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainFiftyTwo(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainFiftyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchFiftyFour(exp.car, cframe, env, globals), 7, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFiftyThree(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.WindowsNamespaceName);
		}

		public Flowable DispatchFiftyFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchFiftyFive(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFiftyFive(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// Outer level of the KeyEventArgsName form, using labels 4, 5 and 6.
		/// </summary>
		public Flowable DispatchFiftySix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainFiftySeven(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainFiftySeven(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchFiftyNine(exp.car, cframe, env, globals), 6, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchFiftyEight(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.KeyEventArgsName);
		}

		public Flowable DispatchFiftyNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSixty(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainSixty(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchSixtyTwo(exp.car, cframe, env, globals), 5, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSixtyOne(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.FormsNamespaceName);
		}

		public Flowable DispatchSixtyTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSixtyThree(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainSixtyThree(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchSixtyFive(exp.car, cframe, env, globals), 4, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSixtyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.WindowsNamespaceName);
		}

		public Flowable DispatchSixtyFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchSixtySix(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSixtySix(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// Outer level of the KeyPressEventArgsName form. Trace for (dot (dot (dot (id
		/// SystemNamespaceName) WindowsNamespaceName) FormsNamespaceName) KeyPressEventArgsName):
		/// this method strips the outer dot, and ChainSixtyEight sends the inner dot to
		/// DispatchSeventy, which sends its inner dot to DispatchSeventyThree. DispatchSeventySix
		/// then matches the id, and labels 1, 2 and 3 check WindowsNamespaceName,
		/// FormsNamespaceName and KeyPressEventArgsName on the way back out.
		/// </summary>
		public Flowable DispatchSixtySeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSixtyEight(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainSixtyEight(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchSeventy(exp.car, cframe, env, globals), 3, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSixtyNine(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.KeyPressEventArgsName);
		}

		public Flowable DispatchSeventy(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSeventyOne(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainSeventyOne(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchSeventyThree(exp.car, cframe, env, globals), 2, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSeventyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.FormsNamespaceName);
		}

		public Flowable DispatchSeventyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSeventyFour(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable ChainSeventyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchSeventySix(exp.car, cframe, env, globals), 1, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSeventyFive(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.WindowsNamespaceName);
		}

		public Flowable DispatchSeventySix(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchSeventySeven(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchSeventySeven(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// Outer level of (dot (id SystemNamespaceName) EventArgsName), the only dot form with a
		/// single level.
		/// </summary>
		public Flowable DispatchSeventyEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.DotSymbol)) != null)
				return ChainSeventyNine(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Label 0 checks that the only remaining operand equals EventArgsName.
		/// </summary>
		public Flowable ChainSeventyNine(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil)
				return Continue(DispatchEightyOne(exp.car, cframe, env, globals), 0, exp.cdr, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchEighty(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.EventArgsName);
		}

		/// <summary>
		/// Its left operand must be exactly (id SystemNamespaceName); anything nested there yields
		/// the empty stream.
		/// </summary>
		public Flowable DispatchEightyOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchEightyTwo(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchEightyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemNamespaceName);
		}

		/// <summary>
		/// DispatchEightyThree through DispatchNinetyFive each accept (id X) with exactly one
		/// argument equal to their constant. They need no continuation, so MatchSole is called
		/// directly.
		/// </summary>
		public Flowable DispatchEightyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchEightyFour(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchEightyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.CancelEventArgsTypeName);
		}

		public Flowable DispatchEightyFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchEightySix(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchEightySix(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.ControlEventArgsTypeName);
		}

		public Flowable DispatchEightySeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchEightyEight(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchEightyEight(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.MouseEventArgsTypeName);
		}

		public Flowable DispatchEightyNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchNinety(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchNinety(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.ScrollEventArgsTypeName);
		}

		public Flowable DispatchNinetyOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchNinetyTwo(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchNinetyTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.KeyEventArgsTypeName);
		}

		public Flowable DispatchNinetyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchNinetyFour(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchNinetyFour(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.KeyPressEventArgsTypeName);
		}

		/// <summary>
		/// Used only by Evaluate as the first alternative tried.
		/// </summary>
		public Flowable DispatchNinetyFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, AwtSymbols.IdSymbol)) != null)
				return MatchNinetySix(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable MatchNinetySix(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSole(exp, cframe, EventNameTable.SystemEventArgsTypeName);
		}

		/// <summary>
		/// Succeeds only when exp holds exactly one element that is equalp to expected. It then
		/// returns cframe itself, so no binding is ever added. For example, (X) with X equal to
		/// expected passes, while () or (X Y) gives the empty stream.
		/// </summary>
		private static Flowable MatchSole(Compound exp, Frame cframe, Sexp expected) {
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(expected))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The GenericInternalFunction is applied through call(label, state, frame) to each frame
		/// that first produces, so arg in call is that frame. The slot order rest, env, globals
		/// must match the casts used by labels 0 to 17.
		/// </summary>
		private Flowable Continue(Flowable first, int label, Compound rest, Environment env, Globals globals) {
			object[] args_f = new object[3];
			args_f[0] = rest;
			args_f[1] = env;
			args_f[2] = globals;
			return first.flatmap(new GenericInternalFunction(this, label, args_f));
		}

		/// <summary>
		/// The slot order exp, cframe, env, globals must match the casts used by labels 18 to 30.
		/// The GenericPromise defers building the next alternative, and interleave merges its
		/// frames with those of first.
		/// </summary>
		private Flowable Interleave(Flowable first, int label, Sexp exp, Frame cframe, Environment env, Globals globals) {
			object[] args_f = new object[4];
			args_f[0] = exp;
			args_f[1] = cframe;
			args_f[2] = env;
			args_f[3] = globals;
			return first.interleave(new GenericPromise(this, label, args_f));
		}

		/// <summary>
		/// Labels 0 to 17 are continuations from Continue: state holds rest, env and globals, and
		/// arg is the frame to extend. Labels 18 to 30 are promises from Interleave: state holds
		/// exp, cframe, env and globals, and arg is not read. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;

			switch (label) {
				// Each continuation case runs the right-operand check that its Chain method
				// scheduled. For example, label 0 belongs to ChainSeventyNine and label 17 to
				// ChainSixteen.
				case 0:
					result = MatchEighty((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					result = MatchSeventyFive((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					result = MatchSeventyTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = MatchSixtyNine((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = MatchSixtyFour((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = MatchSixtyOne((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = MatchFiftyEight((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = MatchFiftyThree((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					result = MatchFifty((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					result = MatchFortySeven((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = MatchFortyTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					result = MatchThirtyNine((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					result = MatchThirtySix((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					result = MatchTwentyNine((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					result = MatchTwentyEight((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result = MatchTwentyFive((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 16:
					result = MatchTwenty((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 17:
					result = MatchSeventeen((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// Label 18 runs the last alternative without Interleave, which ends the chain of
				// deferred alternatives.
				case 18:
					result = ForwardTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Labels 19 to 30 each run one alternative and defer the next lower label. Forcing
				// from label 30 therefore visits ForwardFourteen first and ForwardTwo last.
				case 19:
					result = Interleave(ForwardThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 18, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 20:
					result = Interleave(ForwardFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 19, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 21:
					result = Interleave(ForwardFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 20, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 22:
					result = Interleave(ForwardSix((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 21, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 23:
					result = Interleave(ForwardSeven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 22, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 24:
					result = Interleave(ForwardEight((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 23, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 25:
					result = Interleave(ForwardNine((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 24, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 26:
					result = Interleave(ForwardTen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 25, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 27:
					result = Interleave(ForwardEleven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 26, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 28:
					result = Interleave(ForwardTwelve((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 27, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 29:
					result = Interleave(ForwardThirteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 28, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 30:
					result = Interleave(ForwardFourteen((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 29, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}

			return result;
		}

		/// <summary>
		/// Binds AwtEventArgSymbol in the given environment to this instance, so looking up that
		/// symbol yields this matcher. The type field is set to the same symbol.
		/// </summary>
		public PatternSequenceForm(Environment e, Globals g) {
			env = e;
			globals = g;
			type = AwtSymbols.AwtEventArgSymbol;
			env.defineVariable(AwtSymbols.AwtEventArgSymbol, this);
		}

		/// <summary>
		/// The env and globals parameters shadow the fields set by the constructor, and only the
		/// parameters are passed on.
		/// </summary>
		public override Flowable smatch(Sexp exp, Environment env, Globals globals) {
			Flowable result = null;
			// Matching starts from PairFrame.nil, the empty frame. Because MatchSole returns
			// frames unchanged, every success yields this same empty frame.
			Frame cframe = PairFrame.nil;
			result = Evaluate(exp, cframe, env, globals);
			return result;
		}
	}
}
