/*
 * Matches an argument list against a pattern in which one element is a compound headed by the
 * BitXor operator symbol, either directly or inside a typed expression. A match splits the list
 * into the prefix before that element, the element's operator and tail, and the remainder after
 * it. Four near-identical method families do this, chosen in apply by closureid, and they differ
 * only in the outer operator symbol their builder applies (Dot, Cast, PreDecrement or
 * PreIncrement). Each family goes Start, Expand, sequence step, Sexp check, compound check,
 * binding Slot1, FunctionTwo, Slot3 and Slot2 in a frame along the way. Lazy continuations are
 * integer labels held in GenericPromise and GenericInternalFunction objects and sent back through
 * call, so label numbers and state array layouts must match between where they are created and the
 * switch.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;

	/// <summary>
	/// Closure whose apply dispatches on closureid to one of four matcher families; each family's
	/// continuations come back through call with their own label range (0-2 for id 0, 3-5 for id 1,
	/// 6-8 for id 2, 9-11 for id 3).
	/// </summary>
	public class JoinClosure:ClosureAtom
	{
		/// <summary>
		/// Begins matching at the head of the argument list with an empty frame; passing exp twice
		/// makes the prefix segment start and end at the list head, so Slot1 is empty at first.
		/// </summary>
		public Flowable StartExpansion(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each element position in turn as the BitXor-headed element. iseg stays fixed at
		/// the list head and exp is the candidate position, so Slot1 covers the elements from iseg
		/// up to, but not including, exp. cframeini keeps the frame without this call's Slot1
		/// binding, so a resumed search can bind its own prefix.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeini = cframe;
			Flowable result = null;
			// One SegmentAtom is bound once and then moved by setEnd as exp advances, so each
			// position is tested with the prefix grown to that point without rebinding Slot1.
			SegmentAtom repeat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, repeat));
			while (exp != Compound.nil)
			{
				#region Extension Invocation
				// Example: for (a (X p q) b), with X equal to the BitXor symbol and a failing the
				// checks, the first pass is empty, exp moves to ((X p q) b), the prefix becomes
				// (a), and the second pass matches.
				if ((result = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// At the first position that yields matches the rest of the search is
					// deferred: label 10 in call resumes ExpandSegments at exp.cdr with a fresh
					// prefix segment, and interleave merges those later matches with the current
					// ones.
					return result.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, cframeini, env, globals}));
				}
				#endregion
				exp = exp.cdr;
				repeat.setEnd(exp);
			}
			// Reached only when no position matched; with exp now nil this returns the empty
			// stream.
			return EvaluateSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks exp.car as the candidate element; its frame stream is flatmapped with label 9,
		/// which receives each frame as arg and binds the remainder exp.cdr as Slot2.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation target for label 9; state[0] is the list after the matched element and arg
		/// is the frame produced by the element check.
		/// </summary>
		public Flowable EvaluateSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Returns the extended frame itself as the Flowable result; Slot2 runs from exp to the
			// end of the list, so a match on the last element leaves it empty.
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// A null from wfeCheckExpression ends this branch with no matches; any non-null result is
		/// cast to Compound, so the checker must return a Compound for accepted input.
		/// </summary>
		public Flowable EvaluateSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateCompound((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a non-empty compound whose head equals the BitXor symbol or is a typed
		/// expression wrapping it; the head itself, still typed if it was, is bound as FunctionTwo
		/// and the tail goes on to BindRestSegment. Any other element gives the empty stream, which
		/// makes the caller try the next position.
		/// </summary>
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
				{
					if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Slot3 to the whole tail after the operator, from exp to the list end; for (X p
			// q) that is (p q).
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable BuildCrossProduct(Environment env, Globals globals)
		{
			// Rebuilds an expression from the four bindings: the FunctionTwo value is applied to
			// the Slot3 tail, its result is wrapped as a one-element list and passed to the Paren
			// value, that result is consed onto the Slot2 remainder and appended after the Slot1
			// prefix, and the Dot value is applied to the whole. For the example above the list is
			// (a), then the Paren result, then (b). env must already hold all four bindings, which
			// callers get by adjoining a match frame.
			return env.lookupVariable(OperatorSymbols.DotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry for closureid 2, the same search as StartExpansion; its continuations use labels 6
		/// to 8.
		/// </summary>
		public Flowable StartAllSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandAllSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same per-position search as ExpandSegments, except that the deferred resumption uses
		/// label 7, which re-enters this method at exp.cdr.
		/// </summary>
		public Flowable ExpandAllSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeini = cframe;
			Flowable result = null;
			SegmentAtom repeat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, repeat));
			while (exp != Compound.nil)
			{
				#region Extension Invocation
				if ((result = EvaluateSequenceItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, cframeini, env, globals}));
				}
				#endregion
				exp = exp.cdr;
				repeat.setEnd(exp);
			}
			return EvaluateSequenceItems(exp, cframe, env, globals);
		}

		/// <summary>
		/// Flatmaps the element's frames with label 6 so that each one is extended with the Slot2
		/// remainder.
		/// </summary>
		public Flowable EvaluateSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateSexpItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation target for label 6; arg is the frame from EvaluateTaggedItem.
		/// </summary>
		public Flowable EvaluateAllSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAllRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindAllRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same null check and Compound cast as EvaluateSexp, feeding EvaluateTaggedItem.
		/// </summary>
		public Flowable EvaluateSexpItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateTaggedItem((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same BitXor head test as EvaluateCompound; a mismatch gives the empty stream, so
		/// ExpandAllSegments moves on to the next position.
		/// </summary>
		public Flowable EvaluateTaggedItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
				{
					if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindTailSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Slot3 to the tail after the operator, up to the end of the list.
		/// </summary>
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CombineAllWithFlatmap(Environment env, Globals globals)
		{
			// Same construction as BuildCrossProduct, but the Cast value is applied to the final
			// list instead of Dot.
			return env.lookupVariable(OperatorSymbols.CastSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry for closureid 1; continuations use labels 3 to 5.
		/// </summary>
		public Flowable StartFirstSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandFirstSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Per-position search for closureid 1; label 4 resumes it one element past a matching
		/// position.
		/// </summary>
		public Flowable ExpandFirstSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeini = cframe;
			Flowable result = null;
			SegmentAtom repeat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, repeat));
			while (exp != Compound.nil)
			{
				#region Extension Invocation
				if ((result = EvaluateFirstSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cframeini, env, globals}));
				}
				#endregion
				exp = exp.cdr;
				repeat.setEnd(exp);
			}
			return EvaluateFirstSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 3 attaches the remainder after each matching element to its frame.
		/// </summary>
		public Flowable EvaluateFirstSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateFirstSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Continuation target for label 3; arg is the frame from EvaluateFirstCompound.
		/// </summary>
		public Flowable EvaluateFirstSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFirstRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindFirstRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateFirstSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateFirstCompound((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same head test and FunctionTwo binding as EvaluateCompound, for closureid 1.
		/// </summary>
		public Flowable EvaluateFirstCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
				{
					if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindFirstRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindFirstRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Builder for closureid 1; same list construction, with the PreDecrement value applied to
		/// the result.
		/// </summary>
		public Flowable BuildFirstCrossProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreDecrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry for closureid 0; continuations use labels 0 to 2.
		/// </summary>
		public Flowable StartLastSegments(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ExpandLastSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Per-position search for closureid 0; label 1 resumes it one element past a matching
		/// position.
		/// </summary>
		public Flowable ExpandLastSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeini = cframe;
			Flowable result = null;
			SegmentAtom repeat = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, repeat));
			while (exp != Compound.nil)
			{
				#region Extension Invocation
				if ((result = EvaluateLastSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, cframeini, env, globals}));
				}
				#endregion
				exp = exp.cdr;
				repeat.setEnd(exp);
			}
			return EvaluateLastSequence(exp, cframe, env, globals);
		}

		/// <summary>
		/// Label 0 attaches the remainder after each matching element to its frame.
		/// </summary>
		public Flowable EvaluateLastSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateLastSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable EvaluateLastSequenceFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindLastRemainder(exp, exp, cframe, env, globals);
		}

		public Flowable BindLastRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvaluateLastSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateLastCompound((Compound)exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same head test and FunctionTwo binding as EvaluateCompound, for closureid 0.
		/// </summary>
		public Flowable EvaluateLastCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!(exp.car.equalp(OperatorSymbols.BitXorSymbol)))
				{
					if (!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(OperatorSymbols.BitXorSymbol)))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindLastRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindLastRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Builder for closureid 0; same list construction, with the PreIncrement value applied to
		/// the result.
		/// </summary>
		public Flowable BuildLastCrossProduct(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}

		/// <summary>
		/// Dispatches continuations created in this class. For the remainder labels (0, 3, 6, 9)
		/// state holds remainder, environment and globals, and arg is a match frame. For the resume
		/// labels (1, 4, 7, 10) state holds matched position, list head, initial frame, environment
		/// and globals. For the build labels (2, 5, 8, 11) state holds only globals, and the head
		/// of arg is adjoined to the closure's own env.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 0:
					result = EvaluateLastSequenceFrame((Compound)(state[0]), (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// state[0] is the position that just matched, so resuming at its cdr avoids
					// producing the same match twice.
					result = ExpandLastSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					// The adjoined environment goes through InternalFunction.addjoinresult, a
					// field reached by type name, before the builder gets it, so that field holds
					// whichever adjoin ran last.
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = BuildLastCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = EvaluateFirstSequenceFrame((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result = ExpandFirstSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = BuildFirstCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					result = EvaluateAllSequenceFrame((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = ExpandAllSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = CombineAllWithFlatmap(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					result = EvaluateSequenceFrame((Compound)state[0], (Frame)(arg), (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = ExpandSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
					result = BuildCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			// An unknown label leaves result null.
			return result;
		}
		/// <summary>
		/// Selects the family in apply: 3 builds with Dot, 2 with Cast, 1 with PreDecrement, 0 with
		/// PreIncrement.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env goes to the base ClosureAtom; the builders later extend it with adjoin to reach the
		/// match bindings.
		/// </summary>
		public  JoinClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Matches args and builds the result. When exp is not CallXOperatorSymbol only the first
		/// match, the head of jr1, is built at once. When it is, every match is built lazily
		/// through flatmap with the family's build label. exp thus acts both as a mode flag and as
		/// the fallback value.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable jr1 = null;
			// A closureid outside 0 to 3 leaves jr1 null, which is not the empty stream, so the
			// fallback below is skipped and null is returned.
			switch (closureid)
			{
				case 3:
					jr1 = StartExpansion(args, env, globals);
					if (jr1 != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildCrossProduct(env.adjoin((Frame)(jr1.getHead())), globals);
						else
							result = jr1.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
					}
					break;
				case 2:
					jr1 = StartAllSegments(args, env, globals);
					if (jr1 != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = CombineAllWithFlatmap(env.adjoin((Frame)(jr1.getHead())), globals);
						else
							result = jr1.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
					}
					break;
				case 1:
					jr1 = StartFirstSegments(args, env, globals);
					if (jr1 != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildFirstCrossProduct(env.adjoin((Frame)(jr1.getHead())), globals);
						else
							result = jr1.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					}
					break;
				case 0:
					jr1 = StartLastSegments(args, env, globals);
					if (jr1 != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = BuildLastCrossProduct(env.adjoin((Frame)(jr1.getHead())), globals);
						else
							result = jr1.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					}
					break;
			}
			// No match: under CallX the empty stream is returned; otherwise a SymbolAtom exp is
			// returned unchanged, and anything else raises UnknownErrorException carrying the text
			// of exp, or a fixed message when exp is null.
			if (jr1 == KStream.theEmptyStream)
			{
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else
				{
					if ((exp) is SymbolAtom)
						result = exp;
					else
						throw new UnknownErrorException((exp == null)?"Out of the language":(exp).ToString());
				}
			}
			return result;
		}

	}
}
