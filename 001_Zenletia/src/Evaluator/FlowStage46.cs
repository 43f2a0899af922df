/*
 * Rewrites an argument list by finding an element that is a compound headed by ConditionalSymbol
 * (or a typed expression wrapping it), then rebuilding the list with that element passed through
 * Paren, and handing the result to one of four operator symbols: Divide, Modulo, Not or
 * PreIncrement. Each operator has its own copy of the same matcher chain, Segments → Items → Check
 * → Item → Bind, which fills a Frame with Slot1, FunctionTwo, Slot3 and Slot2 bindings, and a
 * Build method that reads those bindings back from an adjoined environment. Alternative split
 * points are produced lazily through GenericPromise and GenericInternalFunction objects, which
 * re-enter the class through call using integer labels. apply chooses the operator by closureid
 * and decides whether only the first match is built or every match is.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// One instance serves one operator, chosen by closureid. Labels 0–2 belong to Divide, 3–5 to
	/// Modulo, 6–8 to Not and 9–11 to PreIncrement, and each label number must agree between the
	/// code that creates a promise or function and the switch in call.
	/// </summary>
	public class FlowStage46 : ClosureAtom
	{
		/// <summary>
		/// Entry point of the PreIncrement matcher. It returns a stream of frames, one for each way
		/// the argument list can be split around a matching element, or KStream.theEmptyStream if
		/// there is none.
		/// </summary>
		public Flowable MatchPreIncrement(Compound exp, Environment env, Globals globals)
		{
			Frame cFrame___ = PairFrame.nil;
			return MatchPreIncrementSegments(exp, exp, cFrame___, env, globals);
		}
		/// <summary>
		/// Tries each position of exp in turn as the place of the matching element, with Slot1
		/// bound to the prefix that runs from iseg up to that position. On the first position that
		/// yields frames, it returns them and defers the remaining positions to a promise.
		/// </summary>
		public Flowable MatchPreIncrementSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the frame as it was before Slot1 is bound, so the resumed search (label 10)
			// starts without this call's Slot1 binding and adds its own.
			Frame tempFrame___ = cframe;
			Flowable matches = null;
			// The frame keeps a reference to this single segment object, and the loop moves its
			// end forward, so Slot1 always covers the elements skipped so far.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			// exp is advanced before setEnd runs, so the segment end matches the exp that the next
			// iteration tests.
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				// Failure paths in this class return the KStream.theEmptyStream instance, which is
				// what this comparison detects. Returning right away also means the segment is not
				// moved again after the frames that refer to it are handed out.
				if ((matches = MatchPreIncrementItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable expReference = matches;
					FlowStage46 m_this = this;
					int nL_Param = 10;
					object[] stateVariables = new object[5];
					stateVariables[0] = exp;
					stateVariables[1] = iseg;
					stateVariables[2] = tempFrame___;
					stateVariables[3] = env;
					stateVariables[4] = globals;
					// The promise stores the current exp, and label 10 resumes at exp.cdr with the
					// saved frame. Interleaving mixes later split points into the stream instead
					// of running them only after this one is exhausted.
					return expReference.interleave(new GenericPromise(m_this, nL_Param, stateVariables));
				}
			}
			// Reached only after exp is nil, so this call returns the empty stream.
			return MatchPreIncrementItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the first element of exp as the conditional item. Each resulting frame is then
		/// passed on with the rest of the list (exp.cdr) so that the suffix can be bound.
		/// </summary>
		public Flowable MatchPreIncrementItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = CheckPreIncrementItem(exp.car, cframe, env, globals);
				FlowStage46 m_this = this;
				int nL_Param = 9;
				object[] stateVariables = new object[3];
				stateVariables[0] = exp.cdr;
				stateVariables[1] = env;
				stateVariables[2] = globals;
				// Label 9 sends each frame to ContinuePreIncrement with the stored exp.cdr.
				return matches.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ContinuePreIncrement(Compound exp, Frame cframe, Environment env, Globals globals) => BindPreIncrementRest(exp, exp, cframe, env, globals);
		/// <summary>
		/// Binds Slot2 to everything after the matched element, up to the end of the list. The
		/// extended Frame itself is returned as the Flowable.
		/// </summary>
		public Flowable BindPreIncrementRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Rejects an element when wfeCheckExpression returns null. Otherwise its result is cast to
		/// Compound, so a non-null result that is not a Compound would throw InvalidCastException
		/// here.
		/// </summary>
		public Flowable CheckPreIncrementItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchPreIncrementItem((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty compound, or one whose head is neither ConditionalSymbol nor a typed expression
		/// wrapping it, produces no frames.
		/// </summary>
		public Flowable MatchPreIncrementItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				// The original head is stored, including any typed wrapper, so Build later applies
				// exactly the value that was matched.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindPreIncrementTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Slot3 to the arguments that follow the conditional head, for example x y for an
		/// element (C x y).
		/// </summary>
		public Flowable BindPreIncrementTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Looks up the five bindings in env and applies the PreIncrement value to a list built,
		/// through cross with appendFunc and consFunc, from the Slot1 elements, then one element
		/// made by applying Paren to the one-item list holding FunctionTwo applied to the Slot3
		/// elements, then the Slot2 elements. null is passed as apply's second argument.
		/// </summary>
		public Flowable BuildPreIncrement(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.PreIncrementSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		/// <summary>
		/// Same matcher as PreIncrement, using labels 6 (continue after item), 7 (next split point)
		/// and 8 (build each frame).
		/// </summary>
		public Flowable MatchNot(Compound exp, Environment env, Globals globals)
		{
			Frame cFrame___ = PairFrame.nil;
			return MatchNotSegments(exp, exp, cFrame___, env, globals);
		}
		public Flowable MatchNotSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempFrame___ = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				if ((matches = MatchNotItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable expReference = matches;
					FlowStage46 m_this = this;
					// Label 7 resumes MatchNotSegments at the next position with the frame saved
					// before Slot1 was bound.
					int nL_Param = 7;
					object[] stateVariables = new object[5];
					stateVariables[0] = exp;
					stateVariables[1] = iseg;
					stateVariables[2] = tempFrame___;
					stateVariables[3] = env;
					stateVariables[4] = globals;
					return expReference.interleave(new GenericPromise(m_this, nL_Param, stateVariables));
				}
			}
			return MatchNotItems(exp, cframe, env, globals);
		}
		public Flowable MatchNotItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = CheckNotItem(exp.car, cframe, env, globals);
				FlowStage46 m_this = this;
				// Label 6 routes each frame to ContinueNot to bind Slot2.
				int nL_Param = 6;
				object[] stateVariables = new object[3];
				stateVariables[0] = exp.cdr;
				stateVariables[1] = env;
				stateVariables[2] = globals;
				return matches.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ContinueNot(Compound exp, Frame cframe, Environment env, Globals globals) => BindNotRest(exp, exp, cframe, env, globals);
		public Flowable BindNotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		public Flowable CheckNotItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchNotItem((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchNotItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindNotTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindNotTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Same list shape as BuildPreIncrement, but applied through the value bound to NotSymbol.
		/// </summary>
		public Flowable BuildNot(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.NotSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		/// <summary>
		/// Same matcher as PreIncrement, using labels 3, 4 and 5.
		/// </summary>
		public Flowable MatchModulo(Compound exp, Environment env, Globals globals)
		{
			Frame cFrame___ = PairFrame.nil;
			return MatchModuloSegments(exp, exp, cFrame___, env, globals);
		}
		public Flowable MatchModuloSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempFrame___ = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				if ((matches = MatchModuloItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable expReference = matches;
					FlowStage46 m_this = this;
					// Label 4 resumes the split search one element further on.
					int nL_Param = 4;
					object[] stateVariables = new object[5];
					stateVariables[0] = exp;
					stateVariables[1] = iseg;
					stateVariables[2] = tempFrame___;
					stateVariables[3] = env;
					stateVariables[4] = globals;
					return expReference.interleave(new GenericPromise(m_this, nL_Param, stateVariables));
				}
			}
			return MatchModuloItems(exp, cframe, env, globals);
		}
		public Flowable MatchModuloItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = CheckModuloItem(exp.car, cframe, env, globals);
				FlowStage46 m_this = this;
				// Label 3 routes each frame to ContinueModulo.
				int nL_Param = 3;
				object[] stateVariables = new object[3];
				stateVariables[0] = exp.cdr;
				stateVariables[1] = env;
				stateVariables[2] = globals;
				return matches.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ContinueModulo(Compound exp, Frame cframe, Environment env, Globals globals) => BindModuloRest(exp, exp, cframe, env, globals);
		public Flowable BindModuloRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		public Flowable CheckModuloItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchModuloItem((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchModuloItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindModuloTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindModuloTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Same rebuilt list as the other Build methods, applied through ModuloSymbol.
		/// </summary>
		public Flowable BuildModulo(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.ModuloSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		/// <summary>
		/// Same matcher, using labels 0, 1 and 2. Example: for arguments (a b (C x y) d), where C
		/// equals ConditionalSymbol and only the third element passes the check, the first two
		/// positions yield nothing. The third yields Slot1 = a b, FunctionTwo = C, Slot3 = x y and
		/// Slot2 = d, and BuildDivide then applies Divide to a, b, Paren(C(x y)), d.
		/// </summary>
		public Flowable MatchDivide(Compound exp, Environment env, Globals globals)
		{
			Frame cFrame___ = PairFrame.nil;
			return MatchDivideSegments(exp, exp, cFrame___, env, globals);
		}
		public Flowable MatchDivideSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempFrame___ = cframe;
			Flowable matches = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, segment));
			for (; exp != Compound.nil; exp = exp.cdr, segment.setEnd(exp))
			{
				if ((matches = MatchDivideItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable expReference = matches;
					FlowStage46 m_this = this;
					// Label 1 resumes MatchDivideSegments at exp.cdr.
					int nL_Param = 1;
					object[] stateVariables = new object[5];
					stateVariables[0] = exp;
					stateVariables[1] = iseg;
					stateVariables[2] = tempFrame___;
					stateVariables[3] = env;
					stateVariables[4] = globals;
					return expReference.interleave(new GenericPromise(m_this, nL_Param, stateVariables));
				}
			}
			return MatchDivideItems(exp, cframe, env, globals);
		}
		public Flowable MatchDivideItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = CheckDivideItem(exp.car, cframe, env, globals);
				FlowStage46 m_this = this;
				// Label 0 routes each item frame to ContinueDivide.
				int nL_Param = 0;
				object[] stateVariables = new object[3];
				stateVariables[0] = exp.cdr;
				stateVariables[1] = env;
				stateVariables[2] = globals;
				return matches.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
			}
			return KStream.theEmptyStream;
		}
		public Flowable ContinueDivide(Compound exp, Frame cframe, Environment env, Globals globals) => BindDivideRest(exp, exp, cframe, env, globals);
		public Flowable BindDivideRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		public Flowable CheckDivideItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return MatchDivideItem((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchDivideItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
				{
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
					{
						return KStream.theEmptyStream;
					}
				}
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindDivideTail(exp, exp, cframe, env, globals);
		}
		public Flowable BindDivideTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) => cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		/// <summary>
		/// Same rebuilt list as the other Build methods, applied through DivideSymbol.
		/// </summary>
		public Flowable BuildDivide(Environment env, Globals globals) => env.lookupVariable(OperatorSymbols.DivideSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		/// <summary>
		/// Re-entry point for the deferred work. Within each operator, the first label takes the
		/// frame in arg and binds the suffix, the second continues the split search from the stored
		/// state, and the third adjoins the head frame of arg to this closure's env and builds the
		/// call. A label outside 0–11 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable results = null;
			switch (label)
			{
				case 0:
					results = ContinueDivide((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					results = MatchDivideSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before being passed to Build, so the field
					// holds the environment of the most recent build made here.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					results = BuildDivide(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					results = ContinueModulo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					results = MatchModuloSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					results = BuildModulo(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					results = ContinueNot((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					results = MatchNotSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					results = BuildNot(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					results = ContinuePreIncrement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					results = MatchPreIncrementSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 11:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					results = BuildPreIncrement(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return results;
		}
		/// <summary>
		/// Selects the operator that apply handles: 0 Divide, 1 Modulo, 2 Not, 3 PreIncrement.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Only env is passed on to the base class, and globals is not stored. Callers supply
		/// globals again on each apply.
		/// </summary>
		public FlowStage46(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Matches args for the operator chosen by closureid. An id outside 0–3 matches no case,
		/// leaving frame and x null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable x = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 3:
					frame = MatchPreIncrement(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						// Unless exp is CallXOperatorSymbol, only the first match is used: its
						// frame is adjoined to env and built directly, and any other split points
						// are ignored.
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							x = BuildPreIncrement(env.adjoin((Frame)frame.getHead()), globals);
						}
						else
						{
							Flowable expReference = frame;
							FlowStage46 m_this = this;
							int nL_Param = 11;
							object[] stateVariables = new object[1];
							stateVariables[0] = globals;
							// For CallXOperatorSymbol, label 11 builds every matching frame, so
							// the result stream carries one rewritten call per split point.
							x = expReference.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
						}
					}
					break;
				case 2:
					frame = MatchNot(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							x = BuildNot(env.adjoin((Frame)frame.getHead()), globals);
						}
						else
						{
							Flowable expReference = frame;
							FlowStage46 m_this = this;
							int nL_Param = 8;
							object[] stateVariables = new object[1];
							stateVariables[0] = globals;
							x = expReference.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
						}
					}
					break;
				case 1:
					frame = MatchModulo(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							x = BuildModulo(env.adjoin((Frame)frame.getHead()), globals);
						}
						else
						{
							Flowable expReference = frame;
							FlowStage46 m_this = this;
							int nL_Param = 5;
							object[] stateVariables = new object[1];
							stateVariables[0] = globals;
							x = expReference.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
						}
					}
					break;
				case 0:
					frame = MatchDivide(args, env, globals);
					if (frame != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
						{
							x = BuildDivide(env.adjoin((Frame)frame.getHead()), globals);
						}
						else
						{
							Flowable expReference = frame;
							FlowStage46 m_this = this;
							int nL_Param = 2;
							object[] stateVariables = new object[1];
							stateVariables[0] = globals;
							x = expReference.flatmap(new GenericInternalFunction(m_this, nL_Param, stateVariables));
						}
					}
					break;
			}
			// When nothing matched, the result depends on exp. A CallXOperatorSymbol caller
			// receives the empty stream, a SymbolAtom is returned unchanged as the result, and
			// anything else raises an error.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == OperatorSymbols.CallXOperatorSymbol)
				{
					x = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					x = exp;
				}
				else
				{
					// A null exp produces the message "Out of the language", and any other exp
					// produces its ToString text.
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp.ToString());
				}
			}
			return x;
		}
	}
}
