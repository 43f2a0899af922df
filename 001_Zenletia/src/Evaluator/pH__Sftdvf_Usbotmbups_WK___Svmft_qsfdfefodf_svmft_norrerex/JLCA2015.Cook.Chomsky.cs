/*
 * Rewrites calls to four comparison operators by finding, in the argument list, an element that is
 * a compound headed by the conditional symbol and rebuilding the call around it.
 * QueryClosure15.apply picks the Equal, NotEqual, LessThan or GreaterThan chain from closureid.
 * Each chain runs Args, Segment, Element, Item, Conditional and the Bind*Head method, then the
 * Rest and Bind*Rest methods, and yields a lazy stream of frames binding Slot1, FunctionTwoSymbol,
 * Slot3 and Slot2. Build* reads those bindings from an environment extended with one frame and
 * applies the operator again. Continuations are integer labels plus object[] state handed to
 * GenericPromise and GenericInternalFunction, which come back through call, so labels and state
 * layouts in the Match methods and in call must stay in step.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	
	/// <summary>
	/// Extends ClosureAtom; the env it passes to the base constructor is the env read by apply and
	/// call. One instance serves one operator, chosen by closureid.
	/// </summary>
	public class QueryClosure15:ClosureAtom
	{
		
		/// <summary>
		/// Entry to the GreaterThan match: it starts from the empty frame, and the prefix segment
		/// begins and ends at the first argument, so Slot1 may bind an empty prefix.
		/// </summary>
		public Flowable MatchGreaterThanArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.MatchGreaterThanSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point from exp onward: Slot1 is the segment from iseg up to exp, and
		/// the element at exp must match the conditional pattern. It returns at the first position
		/// that yields frames and interleaves them with a promise for the later positions, which
		/// are searched only on demand. Example: args (a b (C x) d), where a and b yield no frames
		/// and C is the conditional symbol, gives a frame with Slot1 = (a b), FunctionTwoSymbol =
		/// C, Slot3 = (x) and Slot2 = (d).
		/// </summary>
		public Flowable MatchGreaterThanSegment(Compound exp, Compound iseg, Frame c_frame, Environment env, Globals globals)
		{
			Frame cframe = c_frame;
			Flowable partial = null;
			// A fresh SegmentAtom per call matters: this one is widened in place by setEnd, and
			// the resumed search builds its own, so segments in frames already returned stop
			// changing once this method returns.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			// Bound once before the loop; the binding holds seg itself, so each setEnd below is
			// seen through cframe without rebinding.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			// The update order matters: exp moves first, then seg ends at the new exp, so at every
			// test Slot1 covers exactly the elements before exp.
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				// theEmptyStream is one shared instance compared by reference; any other stream
				// counts as a match at this position.
				if ((partial = this.MatchGreaterThanElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f = partial;
					QueryClosure15 g = this;
					int h = 10;
					object[] d = new object[5];
					d[0] = exp;
					d[1] = iseg;
					d[2] = c_frame;
					d[3] = env;
					d[4] = globals;
					// Label 10 resumes MatchGreaterThanSegment at exp.cdr with the caller's
					// c_frame, not cframe, so the next attempt starts without this attempt's Slot1
					// binding. The state order exp, iseg, c_frame, env, globals must match case 10
					// of call.
					return f.interleave(new GenericPromise(g, h, d));
				}
			}
			// Reached only when no position matched; exp is nil here, so this yields
			// theEmptyStream.
			return this.MatchGreaterThanElement(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the one element at exp's head; for each frame that produces, label 9 then binds
		/// the remainder exp.cdr as Slot2 through MatchGreaterThanRest. A nil exp means no element
		/// remains and no match.
		/// </summary>
		public Flowable MatchGreaterThanElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The state below is exp.cdr, env, globals, in the order case 9 of call reads it.
				Flowable f = this.MatchGreaterThanItem(exp.car, cframe, env, globals);
				QueryClosure15 g = this;
				int h = 9;
				object[] d = new object[3];
				d[0] = exp.cdr;
				d[1] = env;
				d[2] = globals;
				return f.flatmap(new GenericInternalFunction(g, h, d));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchGreaterThanRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindGreaterThanRest(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Slot2 is the whole tail from exp to the end of the list, possibly empty; the extended
		/// frame is itself returned as the result Flowable.
		/// </summary>
		public Flowable BindGreaterThanRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// WfeHelper.wfeCheckExpression filters the element first; a null result means no match,
		/// and any other result is used as a Compound.
		/// </summary>
		public Flowable MatchGreaterThanItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return this.MatchGreaterThanConditional((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a compound whose head is the conditional symbol, either directly or as a typed
		/// expression wrapping it; any other head, or nil, yields theEmptyStream.
		/// </summary>
		public Flowable MatchGreaterThanConditional(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !(exp.car.getExpression()).equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				// FunctionTwoSymbol keeps exp.car as written, so a typed wrapper is preserved for
				// BuildGreaterThan to apply.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// Passes the compound's tail, the arguments after the conditional head, to be bound as
			// Slot3.
			return this.BindGreaterThanHead(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindGreaterThanHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Reads the four slot bindings and the operator symbols from env, which must already have
		/// a matched frame adjoined. Working inward: FunctionTwoSymbol's value is applied to Slot3
		/// combined with appendFunc, that result is consed into a one-element list for
		/// ParenSymbol's value, the Paren result is consed onto Slot2 and placed after Slot1 with
		/// appendFunc, and GreaterThanSymbol's value is applied to that list. With the bindings
		/// from the Segment example, the operator receives the list a, b, the Paren-wrapped C
		/// applied to (x), then d.
		/// </summary>
		public Flowable BuildGreaterThan(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Mirrors the GreaterThan methods step for step; only the operator symbol and the labels
		/// differ: 7 resumes the segment search, 6 binds the rest, 8 builds.
		/// </summary>
		public Flowable MatchLessThanArgs(Compound exp, Environment env, Globals globals)
		{
			Frame  cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return this.MatchLessThanSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchLessThanSegment(Compound exp, Compound iseg, Frame c_frame, Environment env, Globals globals)
		{
			Frame cframe = c_frame;
			Flowable partial = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			 for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				// Same reference comparison against the shared empty stream as in the GreaterThan
				// search.
				if ((partial = this.MatchLessThanElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f = partial;
					QueryClosure15 g = this;
					int h = 7;
					object[] d = new object[5];
					d[0] = exp;
					d[1] = iseg;
					d[2] = c_frame;
					d[3] = env;
					d[4] = globals;
					return f.interleave(new GenericPromise(g, h, d));
				}
			}
			// Only reached after every split point failed, so exp is nil and the result is empty.
			return this.MatchLessThanElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchLessThanElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f = this.MatchLessThanItem(exp.car, cframe, env, globals);
				QueryClosure15 g = this;
				int h = 6;
				object[] d = new object[3];
				d[0] = exp.cdr;
				d[1] = env;
				d[2] = globals;
				return f.flatmap(new GenericInternalFunction(g, h, d));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchLessThanRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindLessThanRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindLessThanRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchLessThanItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return this.MatchLessThanConditional((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchLessThanConditional(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !(exp.car.getExpression()).equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindLessThanHead(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindLessThanHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same rebuild as BuildGreaterThan, applying LessThanSymbol's value instead.
		/// </summary>
		public Flowable BuildLessThan(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.LessThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Mirrors the GreaterThan methods with NotEqual labels: 4 resumes the segment search, 3
		/// binds the rest, 5 builds.
		/// </summary>
		public Flowable MatchNotEqualArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.MatchNotEqualSegment(exp, exp,  cframe, env, globals);
		}
		
		public Flowable MatchNotEqualSegment(Compound exp, Compound iseg, Frame c_frame, Environment env, Globals globals)
		{
			Frame cframe = c_frame;
			Flowable partial = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			 for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((partial = this.MatchNotEqualElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f = partial;
					QueryClosure15 g = this;
					int h = 4;
					object[] d = new object[5];
					d[0] = exp;
					d[1] = iseg;
					d[2] = c_frame;
					d[3] = env;
					d[4] = globals;
					return f.interleave(new GenericPromise(g, h, d));
				}
			}
			return this.MatchNotEqualElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchNotEqualElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f = this.MatchNotEqualItem(exp.car, cframe, env, globals);
				QueryClosure15 g = this;
				int h = 3;
				object[] d = new object[3];
				d[0] = exp.cdr;
				d[1] = env;
				d[2] = globals;
				return f.flatmap(new GenericInternalFunction(g, h, d));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchNotEqualRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNotEqualRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNotEqualRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchNotEqualItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return this.MatchNotEqualConditional((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchNotEqualConditional(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !(exp.car.getExpression()).equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindNotEqualHead(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNotEqualHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same rebuild as BuildGreaterThan, applying NotEqualSymbol's value instead.
		/// </summary>
		public Flowable BuildNotEqual(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.NotEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Mirrors the GreaterThan methods with Equal labels: 1 resumes the segment search, 0 binds
		/// the rest, 2 builds.
		/// </summary>
		public Flowable MatchEqualArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return this.MatchEqualSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchEqualSegment(Compound exp, Compound iseg, Frame c_frame, Environment env, Globals globals)
		{
			Frame cframe = c_frame;
			Flowable partial = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, (Flowable) seg));
			 for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
			{
				if ((partial = this.MatchEqualElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable f = partial;
					QueryClosure15 g = this;
					int h = 1;
					object[] d = new object[5];
					d[0] = exp;
					d[1] = iseg;
					d[2] = c_frame;
					d[3] = env;
					d[4] = globals;
					return f.interleave(new GenericPromise(g, h, d));
				}
			}
			return this.MatchEqualElement(exp, cframe, env, globals);
		}
		
		public Flowable MatchEqualElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable f = this.MatchEqualItem(exp.car, cframe, env, globals);
				QueryClosure15 g = this;
				int h = 0;
				object[] d = new object[3];
				d[0] = exp.cdr;
				d[1] = env;
				d[2] = globals;
				return f.flatmap(new GenericInternalFunction(g, h, d));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchEqualRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindEqualRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindEqualRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchEqualItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = (Sexp) WfeHelper.wfeCheckExpression(exp)) != null)
				return this.MatchEqualConditional((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchEqualConditional(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !(exp.car.getExpression()).equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindEqualHead(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindEqualHead(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same rebuild as BuildGreaterThan, applying EqualSymbol's value instead.
		/// </summary>
		public Flowable BuildEqual(Environment env, Globals globals)
		{
			return (env.lookupVariable(OperatorSymbols.EqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Dispatch target for every GenericPromise and GenericInternalFunction created in this
		/// class. Labels come in threes per operator: Equal 0 to 2, NotEqual 3 to 5, LessThan 6 to
		/// 8, GreaterThan 9 to 11. In each group the first binds Slot2 after an item matched, with
		/// arg as the frame; the second resumes the segment search one element further; the third
		/// adjoins arg.getHead() to env and builds one call.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			// A label outside 0 to 11 matches no case and leaves value null.
			switch (label)
			{
				
				case 0: 
				{
					value = this.MatchEqualRest((Compound) ((Compound) state[0]), (Frame) (object) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				// state[0] is the exp where the earlier attempt matched, so searching resumes at
				// its cdr and the new prefix includes that element.
				case 1: 
				{
					value = this.MatchEqualSegment(((Compound) ((Compound) state[0])).cdr, (Compound) ((Compound) state[1]), (Frame) ((Frame) state[2]), (Environment) ((Environment) state[3]), (Globals) ((Globals) state[4]));
					break;
				}
				
				case 2: 
				{
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult, which every instance shares; it is written
					// here and read on the next line.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					value = this.BuildEqual((Environment) (object) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) ((Globals) state[0]));
					break;
				}
				
				case 3: 
				{
					value = this.MatchNotEqualRest((Compound) ((Compound) state[0]), (Frame) (object) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				case 4: 
				{
					value = this.MatchNotEqualSegment(((Compound) ((Compound) state[0])).cdr, (Compound) ((Compound) state[1]), (Frame) ((Frame) state[2]), (Environment) ((Environment) state[3]), (Globals) ((Globals) state[4]));
					break;
				}
				
				case 5: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					value = this.BuildNotEqual((Environment) (object) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) ((Globals) state[0]));
					break;
				}
				
				case 6: 
				{
					value = this.MatchLessThanRest((Compound) ((Compound) state[0]), (Frame) (object) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				case 7: 
				{
					value = this.MatchLessThanSegment(((Compound) ((Compound) state[0])).cdr, (Compound) ((Compound) state[1]), (Frame) ((Frame) state[2]), (Environment) ((Environment) state[3]), (Globals) ((Globals) state[4]));
					break;
				}
				
				case 8: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					value = this.BuildLessThan((Environment) (object) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) ((Globals) state[0]));
					break;
				}
				
				case 9: 
				{
					value = this.MatchGreaterThanRest((Compound) ((Compound) state[0]), (Frame) (object) arg, (Environment) ((Environment) state[1]), (Globals) ((Globals) state[2]));
					break;
				}
				
				case 10: 
				{
					value = this.MatchGreaterThanSegment(((Compound) ((Compound) state[0])).cdr, (Compound) ((Compound) state[1]), (Frame) ((Frame) state[2]), (Environment) ((Environment) state[3]), (Globals) ((Globals) state[4]));
					break;
				}
				
				case 11: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) (object) arg.getHead());
					value = this.BuildGreaterThan((Environment) (object) Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) ((Globals) state[0]));
					break;
				}
				
			}
			return value;
		}
		
		/// <summary>
		/// Selects the operator in apply: 0 Equal, 1 NotEqual, 2 LessThan, 3 GreaterThan.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// globals is not stored; env goes to the base class and is what apply and call later read.
		/// </summary>
		public QueryClosure15(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args against the pattern, then builds the rewritten call. When exp is not
		/// CallXOperatorSymbol, only the first frame is adjoined and a single result is built; when
		/// it is, every frame goes through the build label and the results are flattened into one
		/// stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable args_orstream = null;
			System.Object[] args__1_;
			switch (closureid)
			{
				
				case 3: 
				{
					// env here is the environment given to the constructor, not one supplied by
					// the caller.
					args_orstream = this.MatchGreaterThanArgs(args, env, globals);
					if (args_orstream != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = this.BuildGreaterThan(env.adjoin((Frame) (object) args_orstream.getHead()), globals);
						else
						{
							// Label 11 keeps only globals in its state; call takes env from the
							// instance when it adjoins each frame.
							Flowable f = args_orstream;
							QueryClosure15 g = this;
							int h = 11;
							args__1_ = new System.Object[1];
							args__1_[0] = globals;
							result = f.flatmap(new GenericInternalFunction(g, h, args__1_));
						}
					break;
				}
				
				case 2: 
				{
					// Same steps as the GreaterThan case, using the LessThan methods and build
					// label 8.
					args_orstream = this.MatchLessThanArgs(args, env, globals);
					if (args_orstream != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = this.BuildLessThan(env.adjoin((Frame) (object) args_orstream.getHead()), globals);
						else
						{
							Flowable f = args_orstream;
							QueryClosure15 g = this;
							int h = 8;
							args__1_ = new System.Object[1];
							args__1_[0] = globals;
							result = f.flatmap(new GenericInternalFunction(g, h, args__1_));
						}
					break;
				}
				
				case 1: 
				{
					// Same steps as the GreaterThan case, using the NotEqual methods and build
					// label 5.
					args_orstream = this.MatchNotEqualArgs(args, env, globals);
					if (args_orstream != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = this.BuildNotEqual(env.adjoin((Frame) (object) args_orstream.getHead()), globals);
						else
						{
							Flowable f = args_orstream;
							QueryClosure15 g = this;
							int h = 5;
							args__1_ = new System.Object[1];
							args__1_[0] = globals;
							result = f.flatmap(new GenericInternalFunction(g, h, args__1_));
						}
					break;
				}
				
				case 0: 
				{
					// Same steps as the GreaterThan case, using the Equal methods and build label
					// 2.
					args_orstream = this.MatchEqualArgs(args, env, globals);
					if (args_orstream != KStream.theEmptyStream)
						if (exp != OperatorSymbols.CallXOperatorSymbol)
							result = this.BuildEqual(env.adjoin((Frame) (object) args_orstream.getHead()), globals);
						else
						{
							Flowable f = args_orstream;
							QueryClosure15 g = this;
							int h = 2;
							args__1_ = new System.Object[1];
							args__1_[0] = globals;
							result = f.flatmap(new GenericInternalFunction(g, h, args__1_));
						}
					break;
				}
				
			}
			// When nothing matched: under CallXOperatorSymbol the answer is an empty stream, a
			// SymbolAtom exp is returned unchanged, and any other exp raises UnknownErrorException
			// with its text, or with "Out of the language" when exp is null.
			if (args_orstream == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					result = KStream.theEmptyStream;
				else 
					if (exp is SymbolAtom)
						result = exp;
					else
						throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
			return result;
		}
	}
}
