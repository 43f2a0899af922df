/*
 * Matches a list of query arguments against a pattern with three parts: a prefix, one element
 * headed by the conditional symbol, and a suffix. It then rebuilds the list by applying operators
 * bound in the environment to those parts. apply picks one of four matching families by the
 * closure id, and each family runs the same chain: Evaluate starts from the empty frame, From
 * walks the list position by position, Clause tests one element, Rest binds the suffix, and
 * Collect rebuilds the result. Deferred steps are GenericPromise or GenericInternalFunction
 * objects carrying a numeric label and a state array, and call dispatches those labels back into
 * the methods here, so each label and its state layout must stay in step with the code that
 * creates it. The families differ only in their labels and in the operator symbol Collect looks up
 * first.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	
	/// <summary>
	/// Closure id 0 selects the disjunction family, 1 conjunction, 2 negation and 3 alternation, as
	/// dispatched in apply.
	/// </summary>
	public class QueryClosure16:ClosureAtom
	{
		/// <summary>
		/// Alternation entry: the search starts from the empty frame with the prefix anchored at
		/// the head of exp, so iseg and exp begin as the same list.
		/// </summary>
		public Flowable EvaluateAlternation(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return AlternationFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds the first position at or after exp whose element matches, and returns its frames
		/// interleaved with a promise that resumes the search one position later, so every matching
		/// position is eventually produced. iseg, the start of the whole list, stays fixed across
		/// resumptions.
		/// </summary>
		public Flowable AlternationFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept so a resumption starts again from the caller's frame rather than from the frame
			// already extended with this call's Slot1 binding.
			Frame origframe = cframe;
			Flowable v = null;
			// Slot1 covers the prefix from iseg up to the current position; it starts empty when
			// exp equals iseg.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			// After each failed position exp moves one cell on and the segment end follows, so the
			// same seg object grows to cover the skipped elements. The loop returns as soon as a
			// position matches, so frames built from seg see no later setEnd; a resumed search
			// builds a fresh seg.
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
				if ((v = AlternationClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tt = v;
					QueryClosure16 ins = this;
					int lbl = 10;
					// Label 10 resumes with state[0].cdr, so the array holds the matched position
					// itself, not the next one; its order matches the casts in call.
					Object[] st = new Object[]{exp, iseg, origframe, env, globals};
					// interleave merges the matches at this position with the lazily computed
					// matches further on.
					return tt.interleave(new GenericPromise(ins, lbl, st));
				}
			// Reached only when no position matched; exp is nil here, so this yields the empty
			// stream.
			return AlternationClause(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests the element at the head of exp, then label 9 (AlternationRest) extends each
		/// resulting frame with Slot2. An empty list gives the empty stream, which From treats as
		/// no match.
		/// </summary>
		public Flowable AlternationClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v_1 = EvaluateAlternationSexp(exp.car, cframe, env, globals);
				QueryClosure16 ins = this;
				int lbl = 9;
				// exp.cdr is the suffix after the matched element and becomes state[0] for
				// AlternationRest.
				Object[] st = new Object[]{exp.cdr, env, globals};
				return v_1.flatmap(new GenericInternalFunction(ins, lbl, st));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable AlternationRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAlternationRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The suffix is bound as a segment from exp to the end of the list; iseg is not consulted.
		/// </summary>
		public Flowable BindAlternationRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			// The extended frame is itself returned as the Flowable result of this flatmap step.
			return cframe;
		}
		/// <summary>
		/// An element for which WfeHelper.wfeCheckExpression returns null produces no frame;
		/// otherwise it is cast to a compound.
		/// </summary>
		public Flowable EvaluateAlternationSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateAlternationCompound((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts a compound whose head is the conditional symbol, either directly or as a typed
		/// expression wrapping it; the empty compound or any other head yields the empty stream.
		/// </summary>
		public Flowable EvaluateAlternationCompound(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.ConditionalSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.ConditionalSymbol))
						return KStream.theEmptyStream;
				// FunctionTwoSymbol is bound to the head as it appears, so a typed head keeps its
				// type wrapper.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// exp now holds the arguments after the head, which BindAlternationSegment binds as
			// Slot3.
			return BindAlternationSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindAlternationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Slot3 spans every argument of the matched compound, from exp to the end.
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Rebuilds the list: FunctionTwo is applied to Slot3, that result is wrapped in a
		/// one-element list and passed to Paren, Paren's value is consed onto Slot2, Slot1 is
		/// appended in front, and the operator bound to ShiftLeftSymbol is applied to the whole.
		/// For (a b (C x y) d), with C the conditional symbol and a, b yielding no frame, Slot1 is
		/// (a b), FunctionTwo is C, Slot3 is (x y) and Slot2 is (d).
		/// </summary>
		public Flowable CollectAlternation(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.ShiftLeftSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Negation matching repeats the alternation steps, with labels 6, 7 and 8 and the operator
		/// bound to IsSymbol when collecting.
		/// </summary>
		public Flowable EvaluateNegation(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return NegationFrom(exp, exp, cframe, env, globals);
		}
		public Flowable NegationFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable v = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
				if ((v = NegationClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tt = v;
					QueryClosure16 ins = this;
					int lbl = 7;
					// Label 7 resumes NegationFrom one cell after state[0].
					Object[] st = new Object[]{exp, iseg, origframe, env, globals};
					return tt.interleave(new GenericPromise(ins, lbl, st));
				}
			return NegationClause(exp, cframe, env, globals);
		}
		public Flowable NegationClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v_1 = EvaluateNegationSexp(exp.car, cframe, env, globals);
				QueryClosure16 ins = this;
				int lbl = 6;
				// Label 6 binds the suffix through NegationRest.
				Object[] st = new Object[]{exp.cdr, env, globals};
				return v_1.flatmap(new GenericInternalFunction(ins, lbl, st));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable NegationRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindNegationRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegationRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateNegationSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateNegationCompound((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateNegationCompound(Compound exp, Frame cframe, Environment env, Globals globals)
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
			return BindNegationSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindNegationSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Same rebuild as CollectAlternation, but the outer operator is the one bound to IsSymbol.
		/// </summary>
		public Flowable CollectNegation(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.IsSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Conjunction matching repeats the alternation steps, with labels 3, 4 and 5 and the
		/// operator bound to GreaterOrEqualSymbol.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return ConjunctionFrom(exp, exp, cframe, env, globals);
		}
		public Flowable ConjunctionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable v = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
				if ((v = ConjunctionClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tt = v;
					QueryClosure16 ins = this;
					int lbl = 4;
					Object[] st = new Object[]{exp, iseg, origframe, env, globals};
					return tt.interleave(new GenericPromise(ins, lbl, st));
				}
			return ConjunctionClause(exp, cframe, env, globals);
		}
		public Flowable ConjunctionClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v_1 = EvaluateConjunctSexp(exp.car, cframe, env, globals);
				QueryClosure16 ins = this;
				int lbl = 3;
				Object[] st = new Object[]{exp.cdr, env, globals};
				return v_1.flatmap(new GenericInternalFunction(ins, lbl, st));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ConjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConjunctionRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindConjunctionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateConjunctSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateConjunctCompound((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateConjunctCompound(Compound exp, Frame cframe, Environment env, Globals globals)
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
			return BindConjunctSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindConjunctSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Same rebuild as CollectAlternation, with the outer operator bound to
		/// GreaterOrEqualSymbol.
		/// </summary>
		public Flowable CollectConjunction(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Disjunction matching repeats the alternation steps, with labels 0, 1 and 2 and the
		/// operator bound to LessOrEqualSymbol.
		/// </summary>
		public Flowable EvaluateDisjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			return DisjunctionFrom(exp, exp, cframe, env, globals);
		}
		public Flowable DisjunctionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origframe = cframe;
			Flowable v = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, seg));
			for (; exp != Compound.nil; exp = exp.cdr, seg.setEnd(exp))
				if ((v = DisjunctionClause(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tt = v;
					QueryClosure16 ins = this;
					int lbl = 1;
					Object[] st = new Object[]{exp, iseg, origframe, env, globals};
					return tt.interleave(new GenericPromise(ins, lbl, st));
				}
			return DisjunctionClause(exp, cframe, env, globals);
		}
		public Flowable DisjunctionClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable v_1 = EvaluateDisjunctSexp(exp.car, cframe, env, globals);
				QueryClosure16 ins = this;
				int lbl = 0;
				Object[] st = new Object[]{exp.cdr, env, globals};
				return v_1.flatmap(new GenericInternalFunction(ins, lbl, st));
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable DisjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjunctionRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindDisjunctionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable EvaluateDisjunctSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
				return EvaluateDisjunctCompound((Compound) ((Compound) exp), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		public Flowable EvaluateDisjunctCompound(Compound exp, Frame cframe, Environment env, Globals globals)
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
			return BindDisjunctSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindDisjunctSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Same rebuild as CollectAlternation, with the outer operator bound to LessOrEqualSymbol.
		/// </summary>
		public Flowable CollectDisjunction(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		/// <summary>
		/// Resumes a deferred step: label selects the continuation, and state holds the values
		/// captured when it was created. Rest labels take the match frame from arg, Collect labels
		/// cast arg.getHead() to a frame, and From labels ignore arg.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				// Labels 0, 3, 6 and 9 read state as suffix, env, globals, and extend the frame
				// passed in arg.
				case 0 : 
					res = DisjunctionRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				// Labels 1, 4, 7 and 10 read state as matched position, iseg, original frame, env,
				// globals, and continue the search one cell after the matched position.
				case 1 : 
					res = DisjunctionFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				// Labels 2, 5, 8 and 11 read state as just globals; the match frame is adjoined to
				// this closure's env and stored in the static InternalFunction.addjoinresult
				// before Collect reads its bindings from that environment.
				case 2 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = CollectDisjunction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3 : 
					res = ConjunctionRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4 : 
					res = ConjunctionFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = CollectConjunction(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6 : 
					res = NegationRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7 : 
					res = NegationFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 8 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = CollectNegation(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 9 : 
					res = AlternationRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10 : 
					res = AlternationFrom(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 11 : 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					res = CollectAlternation(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				// Any other label leaves res null.
				default: 
					break;
				
			}
			return res;
		}
		
		/// <summary>
		/// Selects the matching family in apply; it is set once by the constructor.
		/// </summary>
		private int closureid = 0;
		public QueryClosure16(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the family chosen by closureid. When exp is CallXOperatorSymbol, every
		/// match frame is rebuilt lazily through a Collect label; otherwise only the first match
		/// frame is rebuilt, immediately.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable meval = null;
			switch (closureid)
			{
				case 3 : 
					meval = EvaluateAlternation(args, env, globals);
					if (meval != KStream.theEmptyStream)
						if (exp == OperatorSymbols.CallXOperatorSymbol)
						{
							Object[] st = new Object[]{globals};
							Flowable tt = meval;
							QueryClosure16 ins = this;
							int lbl = 11;
							// Label 11 adjoins each match frame to env and calls
							// CollectAlternation.
							res = tt.flatmap(new GenericInternalFunction(ins, lbl, st));
						}
						else
							res = CollectAlternation(env.adjoin((Frame) meval.getHead()), globals);
					break;
				
				case 2 : 
					meval = EvaluateNegation(args, env, globals);
					if (meval != KStream.theEmptyStream)
						if (exp == OperatorSymbols.CallXOperatorSymbol)
						{
							Object[] st = new Object[]{globals};
							Flowable tt = meval;
							QueryClosure16 ins = this;
							int lbl = 8;
							res = tt.flatmap(new GenericInternalFunction(ins, lbl, st));
						}
						else
							res = CollectNegation(env.adjoin((Frame) meval.getHead()), globals);
					break;
				
				case 1 : 
					meval = EvaluateConjunction(args, env, globals);
					if (meval != KStream.theEmptyStream)
						if (exp == OperatorSymbols.CallXOperatorSymbol)
						{
							Object[] st = new Object[]{globals};
							Flowable tt = meval;
							QueryClosure16 ins = this;
							int lbl = 5;
							res = tt.flatmap(new GenericInternalFunction(ins, lbl, st));
						}
						else
							res = CollectConjunction(env.adjoin((Frame) meval.getHead()), globals);
					break;
				
				case 0 : 
					meval = EvaluateDisjunction(args, env, globals);
					if (meval != KStream.theEmptyStream)
						if (exp == OperatorSymbols.CallXOperatorSymbol)
						{
							Object[] st = new Object[]{globals};
							Flowable tt = meval;
							QueryClosure16 ins = this;
							int lbl = 2;
							res = tt.flatmap(new GenericInternalFunction(ins, lbl, st));
						}
						else
							res = CollectDisjunction(env.adjoin((Frame) meval.getHead()), globals);
					break;
				
				default: 
					break;
				
			}
			// On no match, CallXOperatorSymbol gives the empty stream and a symbol passed as exp
			// is returned unchanged. Anything else raises UnknownErrorException with exp's text,
			// or "Out of the language" when exp is null.
			if (meval == KStream.theEmptyStream)
				if (exp == OperatorSymbols.CallXOperatorSymbol)
					res = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					res = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return res;
		}
	}
}
