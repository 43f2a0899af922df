/*
 * Matches an argument list against the shape "prefix, one element headed by the conditional
 * operator, remainder" and rebuilds the list around that element, in four variants that differ
 * only in the operator the rebuilt list is finally passed to. apply picks the variant by the
 * closure id and starts its Evaluate method on an empty frame. The InFrame method walks each
 * suffix of the list, binding the prefix to Slot1Symbol, the element's head to FunctionTwoSymbol,
 * its tail to Slot3Symbol and what follows to Slot2Symbol. Later steps are deferred: flatmap and
 * interleave store a label and a state array, and the stream calls back into call with them to
 * resume the right step. Each finished frame is adjoined to the closure's environment and passed
 * to a Join method, which rebuilds the list and applies the looked-up operator.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using Forzable = Zenletia.Kablok.Runtime.evaluator.streams.Forzable;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Atom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	
	/// <summary>
	/// One instance is both the closure and the callback target for every deferred step it creates,
	/// so call and the Evaluate methods all share its env.
	/// </summary>
	public class QueryClosure14 : ClosureAtom
	{
		/// <summary>
		/// globals is not stored; every method gets globals again through its parameters or its
		/// state array.
		/// </summary>
		public QueryClosure14(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Stream callback: each deferred step stores a label and a state array, and they come back
		/// here. Labels come in groups of three per variant: Unique 0–2, Not 3–5, Any 6–8, All
		/// 9–11. In each group the first binds the remainder to the frame in arg, the second
		/// resumes the suffix scan and ignores arg, and the third adjoins arg's head and joins.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 0: 
					// state is [list after the matched element, env, globals], as packed by
					// EvaluateUniqueItem; arg is one frame from the element match.
					result = EvaluateUniqueRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 1: 
					// state[0] is the suffix that last produced frames, so its cdr is the next
					// start position; state[2] is the frame from before Slot1Symbol was bound, so
					// the resumed scan binds its own prefix.
					result = EvaluateUniqueInFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					// The adjoined environment is written to a static field of InternalFunction
					// and then read back, so that field holds the latest join environment; labels
					// 5, 8 and 11 do the same.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// Returns at once; per frame this is what apply does for the first frame when
					// exp is not CallXOperatorSymbol.
					return JoinUnique(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 3: 
					// Labels 3–11 repeat the pattern of 0–2 for the Not, Any and All variants,
					// calling their own Rest, InFrame and Join methods.
					result = EvaluateNotRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					result = EvaluateNotInFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return JoinNot(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 6: 
					result = EvaluateAnyRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					result = EvaluateAnyInFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 8: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return JoinAny(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				
				case 9: 
					result = EvaluateAllSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					result = EvaluateAllInFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return JoinAll(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
				}
			// A label outside 0–11 leaves result null.
			return result;
		}
		
		/// <summary>
		/// Chooses the variant in apply: 0 Unique, 1 Not, 2 Any, 3 All. For any other value no
		/// variant runs and result stays null.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// exp decides how many matches are used: with CallXOperatorSymbol every frame of the lazy
		/// stream is joined through flatmap; otherwise only the first frame is joined, right away.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tempclosurebody = null;
			switch (closureid)
			{
				
				case 3: 
					tempclosurebody = EvaluateAll(args, env, globals);
					// The empty stream means no element of args matched; that case is handled
					// after the switch.
					if (tempclosurebody != KStream.theEmptyStream)
					{
						// getHead takes only the first match, so later split positions are never
						// forced.
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = JoinAll(env.adjoin((Frame) tempclosurebody.getHead()), globals);
						else
						{
							Flowable t1 = tempclosurebody;
							QueryClosure14 t2 = this;
							// Label 11 makes call adjoin each frame to env and run JoinAll on it.
							int t3 = 11;
							object[] t4 = new object[1];
							t4[0] = globals;
							result = t1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t2, (int) t3, (object[]) t4));
						}
					}
					break;
				
				case 2: 
					// Cases 2, 1 and 0 have the same shape as case 3, using labels 8, 5 and 2 to
					// route frames to JoinAny, JoinNot and JoinUnique.
					tempclosurebody = EvaluateAny(args, env, globals);
					if (tempclosurebody != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = JoinAny(env.adjoin((Frame) tempclosurebody.getHead()), globals);
						else
						{
							Flowable t5 = tempclosurebody;
							QueryClosure14 t6 = this;
							int t7 = 8;
							object[] t8 = new object[1];
							t8[0] = globals;
							result = t5.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t6, (int) t7, (object[]) t8));
						}
					}
					break;
				
				case 1: 
					tempclosurebody = EvaluateNot(args, env, globals);
					if (tempclosurebody != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = JoinNot(env.adjoin((Frame) tempclosurebody.getHead()), globals);
						else
						{
							Flowable t9 = tempclosurebody;
							QueryClosure14 t10 = this;
							int t11 = 5;
							object[] t12 = new object[1];
							t12[0] = globals;
							result = t9.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t10, (int) t11, (object[]) t12));
						}
					}
					break;
				
				case 0: 
					tempclosurebody = EvaluateUnique(args, env, globals);
					if (tempclosurebody != KStream.theEmptyStream)
					{
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = JoinUnique(env.adjoin((Frame) tempclosurebody.getHead()), globals);
						else
						{
							Flowable t13 = tempclosurebody;
							QueryClosure14 t14 = this;
							int t15 = 2;
							object[] t16 = new object[1];
							t16[0] = globals;
							result = t13.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t14, (int) t15, (object[]) t16));
						}
					}
					break;
				
				default: 
					break;
				}
			// No match: under CallX the result is the empty stream, a symbol exp is returned as it
			// is, and anything else throws, with the text "Out of the language" when exp is null.
			if (tempclosurebody == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return result;
		}
		
		/// <summary>
		/// Starts the All scan from an empty frame, with the whole list as both the current suffix
		/// and the segment start iseg.
		/// </summary>
		public Flowable EvaluateAll(Compound exp, Environment env, Globals globals)
		{
			Frame tempframe = PairFrame.nil;
			return EvaluateAllInFrame(exp, exp, tempframe, env, globals);
		}
		
		/// <summary>
		/// Tries each suffix of exp in order and binds Slot1Symbol to a SegmentAtom running from
		/// iseg up to the current suffix. At the first suffix whose first element matches, it
		/// returns those frames interleaved with a promise for label 10, which restarts the scan at
		/// the next suffix. Later positions are therefore tried only as the stream is forced.
		/// </summary>
		public Flowable EvaluateAllInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The caller's frame, kept without the Slot1Symbol binding, is handed to the resumed
			// scan, so its new prefix binding does not stack on this one.
			Frame tempcframe = cframe;
			Flowable tempresult = null;
			// setEnd moves this atom's end forward in place while nothing matches; once frames are
			// returned the loop stops, so frames already handed out keep their end.
			SegmentAtom tempSegmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempSegmentAtom));
			for (; exp != Compound.nil; exp = exp.cdr, tempSegmentAtom.setEnd(exp))
			{
				// Example: for (a (c x y) b), with c the conditional operator and a giving no
				// match, the second suffix matches and binds Slot1 to (a), FunctionTwo to c, Slot3
				// to (x y) and Slot2 to (b).
				if ((tempresult = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable t1 = tempresult;
					QueryClosure14 t2 = this;
					int t3 = 10;
					object[] t4 = new object[5];
					t4[0] = exp;
					t4[1] = iseg;
					t4[2] = tempcframe;
					t4[3] = env;
					t4[4] = globals;
					return t1.interleave((Forzable) new GenericPromise((DelayedCallInterface) t2, (int) t3, (object[]) t4));
				}
			}
			// Reached only when exp is nil, where EvaluateSequence gives the empty stream, so a
			// list with no matching element yields theEmptyStream.
			return EvaluateSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches only the first element of the suffix. Each resulting frame goes through label 9
		/// with the rest of the list, which binds that rest to Slot2Symbol. An empty suffix gives
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable t1 = EvaluateExpression(exp.car, cframe, env, globals);
				QueryClosure14 t2 = this;
				int t3 = 9;
				object[] t4 = new object[3];
				t4[0] = exp.cdr;;
				t4[1] = env;
				t4[2] = globals;
				return t1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t2, (int) t3, (object[]) t4));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateAllSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingAll(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Slot2Symbol to the segment from exp to the end of the list, which is everything
		/// after the matched element, and returns the extended frame as the single result.
		/// </summary>
		public Flowable BindRemainingAll(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// An element that WfeHelper.wfeCheckExpression maps to null gives no match; otherwise the
		/// checked value is cast to Compound.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateCompound((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a non-empty list whose head equals ConditionalSymbol, either directly or as a
		/// typed expression whose inner expression equals it. Anything else, including the empty
		/// list, gives the empty stream.
		/// </summary>
		public Flowable EvaluateCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				// The head is bound as it stands, typed wrapper included, so JoinAll later applies
				// that same atom.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindRemainingBody((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot3Symbol covers the whole tail of the matched element, from exp to nil.
		/// </summary>
		public Flowable BindRemainingBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>Body function </summary>
		public Flowable JoinAll(Environment env, Globals globals)
		{
			// Rebuilds the list from the bindings and applies the BitAndSymbol value to it.
			// Slot3's elements are appended onto nil and passed to the FunctionTwoSymbol head;
			// that result is consed onto nil and passed to the ParenSymbol value; the outcome is
			// consed onto Slot2's elements, and Slot1's elements are appended in front. With the
			// example bindings the operator gets (a P b), where P is Paren applied to (c applied
			// to (x y)).
			return env.lookupVariable(OperatorSymbols.BitAndSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Any variant: the same scan as EvaluateAll, with labels 6, 7 and 8 routing to
		/// EvaluateAnyRest, the resumed scan and JoinAny.
		/// </summary>
		public Flowable EvaluateAny(Compound exp, Environment env, Globals globals)
		{
			Frame tempframe = PairFrame.nil;
			return EvaluateAnyInFrame(exp, exp, tempframe, env, globals);
		}
		
		/// <summary>
		/// Same suffix scan as EvaluateAllInFrame; tempcframe is the frame without the prefix
		/// binding, for the label 7 resume.
		/// </summary>
		public Flowable EvaluateAnyInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable tempresult = null;
			SegmentAtom tempSegmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempSegmentAtom));
			for (; exp != Compound.nil; exp = exp.cdr, tempSegmentAtom.setEnd(exp))
				if ((tempresult = EvaluateAnyItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable t1 = tempresult;
					QueryClosure14 t2 = this;
					int t3 = 7;
					object[] t4 = new object[5];
					t4[0] = exp;
					t4[1] = iseg;
					t4[2] = tempcframe;
					t4[3] = env;
					t4[4] = globals;
					return t1.interleave((Forzable) new GenericPromise((DelayedCallInterface) t2, (int) t3, (object[]) t4));
				}
			return EvaluateAnyItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the suffix's first element; label 6 then binds the rest of the list after it to
		/// Slot2Symbol.
		/// </summary>
		public Flowable EvaluateAnyItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable t1 = EvaluateAnyExpression(exp.car, cframe, env, globals);
				QueryClosure14 t2 = this;
				int t3 = 6;
				object[] t4 = new object[3];
				t4[0] = exp.cdr;;
				t4[1] = env;
				t4[2] = globals;
				return t1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t2, (int) t3, (object[]) t4));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateAnyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAnyRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2Symbol gets everything after the matched element; the extended frame is the one
		/// result.
		/// </summary>
		public Flowable BindAnyRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateAnyExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateAnyCompound((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same acceptance rule as EvaluateCompound: the head must equal ConditionalSymbol directly
		/// or through a typed expression.
		/// </summary>
		public Flowable EvaluateAnyCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindAnyBody((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		
		public Flowable BindAnyBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>Body function </summary>
		public Flowable JoinAny(Environment env, Globals globals)
		{
			// Same rebuild as JoinAll, but the final operator is the BitXorSymbol value.
			return env.lookupVariable(OperatorSymbols.BitXorSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Not variant: the same scan, with labels 3, 4 and 5 routing to EvaluateNotRest, the
		/// resumed scan and JoinNot.
		/// </summary>
		public Flowable EvaluateNot(Compound exp, Environment env, Globals globals)
		{
			Frame tempframe = PairFrame.nil;
			return EvaluateNotInFrame(exp, exp, tempframe, env, globals);
		}
		
		/// <summary>
		/// tempcframe lacks the Slot1Symbol binding, so the label 4 resume starts from the caller's
		/// frame.
		/// </summary>
		public Flowable EvaluateNotInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable tempresult = null;
			SegmentAtom tempSegmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempSegmentAtom));
			for (; exp != Compound.nil; exp = exp.cdr, tempSegmentAtom.setEnd(exp))
				if ((tempresult = EvaluateNotItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable t1 = tempresult;
					QueryClosure14 t2 = this;
					int t3 = 4;
					object[] t4 = new object[5];
					t4[0] = exp;
					t4[1] = iseg;
					t4[2] = tempcframe;
					t4[3] = env;
					t4[4] = globals;
					return t1.interleave((Forzable) new GenericPromise((DelayedCallInterface) t2, (int) t3, (object[]) t4));
				}
			return EvaluateNotItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the suffix's first element; label 3 binds the list after it to Slot2Symbol.
		/// </summary>
		public Flowable EvaluateNotItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable t1 = EvaluateNotExpression(exp.car, cframe, env, globals);
				QueryClosure14 t2 = this;
				int t3 = 3;
				object[] t4 = new object[3];
				t4[0] = exp.cdr;;
				t4[1] = env;
				t4[2] = globals;
				return t1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t2, (int) t3, (object[]) t4));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateNotRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNotRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNotRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateNotExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateNotCompound((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same acceptance rule as EvaluateCompound; a non-matching head or the empty list gives
		/// the empty stream.
		/// </summary>
		public Flowable EvaluateNotCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindNotBody((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		
		public Flowable BindNotBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>Body function </summary>
		public Flowable JoinNot(Environment env, Globals globals)
		{
			// Same rebuild as JoinAll, but the final operator is the BitOrSymbol value.
			return env.lookupVariable(OperatorSymbols.BitOrSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
		
		/// <summary>
		/// Unique variant, closure id 0: the same scan, with labels 0, 1 and 2 routing to
		/// EvaluateUniqueRest, the resumed scan and JoinUnique.
		/// </summary>
		public Flowable EvaluateUnique(Compound exp, Environment env, Globals globals)
		{
			Frame tempframe = PairFrame.nil;
			return EvaluateUniqueInFrame(exp, exp, tempframe, env, globals);
		}
		
		/// <summary>
		/// tempcframe lacks the Slot1Symbol binding, so the label 1 resume binds a fresh prefix for
		/// the next position.
		/// </summary>
		public Flowable EvaluateUniqueInFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempcframe = cframe;
			Flowable tempresult = null;
			SegmentAtom tempSegmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, tempSegmentAtom));
			for (; exp != Compound.nil; exp = exp.cdr, tempSegmentAtom.setEnd(exp))
				if ((tempresult = EvaluateUniqueItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable t1 = tempresult;
					QueryClosure14 t2 = this;
					int t3 = 1;
					object[] t4 = new object[5];
					t4[0] = exp;
					t4[1] = iseg;
					t4[2] = tempcframe;
					t4[3] = env;
					t4[4] = globals;
					return t1.interleave((Forzable) new GenericPromise((DelayedCallInterface) t2, (int) t3, (object[]) t4));
				}
			return EvaluateUniqueItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the suffix's first element; label 0 binds the list after it to Slot2Symbol.
		/// </summary>
		public Flowable EvaluateUniqueItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				Flowable t1 = EvaluateUniqueExpression(exp.car, cframe, env, globals);
				QueryClosure14 t2 = this;
				int t3 = 0;
				object[] t4 = new object[3];
				t4[0] = exp.cdr;;
				t4[1] = env;
				t4[2] = globals;
				return t1.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) t2, (int) t3, (object[]) t4));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateUniqueRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindUniqueRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindUniqueRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateUniqueExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateUniqueCompound((Compound) exp, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same acceptance rule as EvaluateCompound; FunctionTwoSymbol gets the head, and
		/// Slot3Symbol gets its tail through BindUniqueBody.
		/// </summary>
		public Flowable EvaluateUniqueCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			
			return BindUniqueBody((Compound) exp, (Compound) exp, cframe, env, globals);
		}
		
		public Flowable BindUniqueBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>Body function </summary>
		public Flowable JoinUnique(Environment env, Globals globals)
		{
			// Same rebuild as JoinAll, but the final operator is the LogicalAndSymbol value.
			return env.lookupVariable(OperatorSymbols.LogicalAndSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, Compound.nil), (Flowable) null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), (Flowable) null, globals);
		}
	}
}
