/*
 * Rewrites an argument list by finding an element that is itself a list headed by
 * LogicalAndSymbol, directly or as a typed expression, and rebuilding the call around it. There
 * are four variants, chosen by the closure id given to the constructor. apply starts a search with
 * an empty frame. The Frame methods try each split position; the Item and Body methods test the
 * element and bind FunctionTwoSymbol and Slot3Symbol, the Tail methods bind Slot2Symbol to what
 * follows, and Slot1Symbol holds what precedes. Matching frames come out lazily through flatmap
 * and interleave, whose GenericInternalFunction and GenericPromise objects carry integer labels
 * that route back through call, and each Join method reads the four bindings from an adjoined
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// Holds only the closure id; the env used by the join cases in call is the one passed to the
	/// base class.
	/// </summary>
	public class QueryClosure21:ClosureAtom
	{
		
		/// <summary>
		/// Entry for closure id 3: the search starts from an empty frame, with the whole argument
		/// list as both the segment start and the first candidate position.
		/// </summary>
		public Flowable EvaluateDisjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			return this.EvaluateDisjunctionFrame(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Scans positions left to right; iseg stays at the list's head so Slot1Symbol's segment
		/// always starts there, while exp is the candidate element. Worked case: for ((p) (AND x y)
		/// (q)) with AND being LogicalAndSymbol, position 0 fails on (p), the step moves the
		/// segment end past it, and position 1 matches with Slot1Symbol covering ((p)).
		/// </summary>
		public Flowable EvaluateDisjunctionFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// gframe keeps the frame without the Slot1Symbol binding, so a resumed search adds its
			// own fresh segment instead of sharing this one.
			Frame gframe = cframe;
			Flowable rp = null;
			// This one SegmentAtom is bound once and then mutated: each failed position moves its
			// end, so the binding already in cframe follows the scan without rebinding.
			SegmentAtom close = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, close));
			// The increment advances exp first and then sets the segment end to the new exp; in
			// the other order Slot1Symbol would lag one element behind the candidate.
			for (; (object)exp != (object)Compound.nil; exp = exp.cdr, close.setEnd(exp))
			{
				// The first position that yields any frame stops the scan; the empty stream is
				// recognised by reference.
				if ((rp = this.EvaluateDisjunctionSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tempAux_136 = rp;
					QueryClosure21 tempAux_137 = this;
					int tempAux_141 = 10;
					object[] tempAux_138 = new object[5];
					tempAux_138[0] = exp;
					tempAux_138[1] = iseg;
					tempAux_138[2] = gframe;
					tempAux_138[3] = env;
					tempAux_138[4] = globals;
					// Later positions are not searched now: label 10 makes call rerun this method
					// on exp.cdr with gframe when more answers are pulled, interleaved with this
					// position's frames. The rerun builds a new SegmentAtom, so frames already
					// returned keep their segment end.
					return tempAux_136.interleave(new GenericPromise(tempAux_137, tempAux_141, tempAux_138));
				}
			}
			
			// Reached only when exp is nil, where the sequence method returns the empty stream, so
			// a list with no matching element yields no frames.
			return this.EvaluateDisjunctionSequence(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the element at exp.car; for each frame it yields, label 9 continues with exp.cdr,
		/// the elements after the match, taken from state rather than arg.
		/// </summary>
		public Flowable EvaluateDisjunctionSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				Flowable tempAux_142 = this.EvaluateDisjunctionItem(exp.car, cframe, env, globals);
				QueryClosure21 tempAux_143 = this;
				int tempAux_147 = 9;
				object[] tempAux_144 = new object[3];
				tempAux_144[0] = exp.cdr;
				tempAux_144[1] = env;
				tempAux_144[2] = globals;
				return tempAux_142.flatmap(new GenericInternalFunction(tempAux_143, tempAux_147, tempAux_144));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Reached from call label 9 with the element's frame as cframe; exp here is the part
			// of the list after the matched element.
			return this.BindConjunctionFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConjunctionFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Slot2Symbol to the segment from exp to the end of the list; the extended frame
			// is itself returned as the single answer.
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateDisjunctionItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result from WfeHelper.wfeCheckExpression means no match; any other result is
			// cast to Compound, so it must be a list.
			if ((object) (exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateDisjunctionBody((Compound) exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateDisjunctionBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list has no head to test and yields nothing.
			if ((object)exp != (object)Compound.nil)
			{
				// The head matches either as LogicalAndSymbol itself or as a typed expression
				// whose inner expression is LogicalAndSymbol; anything else fails this element.
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				// FunctionTwoSymbol is bound to the head as written, so a typed wrapper is kept
				// rather than its inner symbol.
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// exp now points past the head, so Slot3Symbol receives the head's operands, such as
			// (x y) for (AND x y).
			return BindDisjunctionRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDisjunctionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Builds the replacement from one answer's bindings: the Slot1Symbol segment, then
		/// ParenSymbol's value applied to a list holding FunctionTwoSymbol's value applied to the
		/// Slot3Symbol items, then the Slot2Symbol segment, combined with Compound.appendFunc and
		/// Compound.consFunc and handed to IsSymbol's value. In the worked case the pieces are (p),
		/// the AND application over x and y, and (q). Each apply gets null as its exp argument.
		/// </summary>
		public Flowable JoinAnswers(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.IsSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for closure id 2; the Alternative methods repeat the Disjunction steps, with
		/// labels 7 and 6 in place of 10 and 9.
		/// </summary>
		public Flowable EvaluateAlternative(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			return this.EvaluateAlternativeFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateAlternativeFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame gframe = cframe;
			Flowable rp = null;
			SegmentAtom close = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, close));
			for (; (object)exp != (object)Compound.nil; exp = exp.cdr, close.setEnd(exp))
			{
				if ((rp = this.EvaluateAlternativeSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tempAux_148 = rp;
					QueryClosure21 tempAux_149 = this;
					int tempAux_153 = 7;
					object[] tempAux_150 = new object[5];
					tempAux_150[0] = exp;
					tempAux_150[1] = iseg;
					tempAux_150[2] = gframe;
					tempAux_150[3] = env;
					tempAux_150[4] = globals;
					// Label 7 resumes EvaluateAlternativeFrame one position further, from gframe.
					return tempAux_148.interleave(new GenericPromise(tempAux_149, tempAux_153, tempAux_150));
				}
			}
			
			return this.EvaluateAlternativeSequence(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateAlternativeSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				Flowable tempAux_154 = this.EvaluateAlternativeItem(exp.car, cframe, env, globals);
				QueryClosure21 tempAux_155 = this;
				int tempAux_159 = 6;
				object[] tempAux_156 = new object[3];
				tempAux_156[0] = exp.cdr;
				tempAux_156[1] = env;
				tempAux_156[2] = globals;
				// Label 6 continues into EvaluateAlternativeTail to bind Slot2Symbol for each
				// frame.
				return tempAux_154.flatmap(new GenericInternalFunction(tempAux_155, tempAux_159, tempAux_156));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindAlternativeTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAlternativeTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateAlternativeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateAlternativeBody((Compound) exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindAlternativeRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAlternativeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same shape as JoinAnswers, but the outer operator is the value of GreaterOrEqualSymbol.
		/// </summary>
		public Flowable JoinAlternatives(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.GreaterOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for closure id 1; the Nested methods repeat the Disjunction steps with labels 4
		/// and 3.
		/// </summary>
		public Flowable EvaluateNested(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			return this.EvaluateNestedFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateNestedFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame gframe = cframe;
			Flowable rp = null;
			SegmentAtom close = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, close));
			for (; (object)exp != (object)Compound.nil; exp = exp.cdr, close.setEnd(exp))
			{
				if ((rp = this.EvaluateNestedSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tempAux_160 = rp;
					QueryClosure21 tempAux_161 = this;
					int tempAux_165 = 4;
					object[] tempAux_162 = new object[5];
					tempAux_162[0] = exp;
					tempAux_162[1] = iseg;
					tempAux_162[2] = gframe;
					tempAux_162[3] = env;
					tempAux_162[4] = globals;
					// Label 4 resumes EvaluateNestedFrame one position further, from gframe.
					return tempAux_160.interleave(new GenericPromise(tempAux_161, tempAux_165, tempAux_162));
				}
			}
			
			return this.EvaluateNestedSequence(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateNestedSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				Flowable tempAux_166 = this.EvaluateNestedItem(exp.car, cframe, env, globals);
				QueryClosure21 tempAux_167 = this;
				int tempAux_171 = 3;
				object[] tempAux_168 = new object[3];
				tempAux_168[0] = exp.cdr;
				tempAux_168[1] = env;
				tempAux_168[2] = globals;
				// Label 3 continues into EvaluateNestedTail to bind Slot2Symbol.
				return tempAux_166.flatmap(new GenericInternalFunction(tempAux_167, tempAux_171, tempAux_168));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateNestedTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindNestedTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNestedTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateNestedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateNestedBody((Compound) exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateNestedBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindNestedRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindNestedRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same shape as JoinAnswers, but the outer operator is the value of LessOrEqualSymbol.
		/// </summary>
		public Flowable JoinNested(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.LessOrEqualSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Entry for closure id 0; the First methods repeat the Disjunction steps with labels 1 and
		/// 0.
		/// </summary>
		public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			return this.EvaluateFirstFrame(exp, exp, cframe, env, globals);
		}
		
		public Flowable EvaluateFirstFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame gframe = cframe;
			Flowable rp = null;
			SegmentAtom close = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot1Symbol, close));
			for (; (object)exp != (object)Compound.nil; exp = exp.cdr, close.setEnd(exp))
			{
				if ((rp = this.EvaluateFirstSequence(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable tempAux_172 = rp;
					QueryClosure21 tempAux_173 = this;
					int tempAux_177 = 1;
					object[] tempAux_174 = new object[5];
					tempAux_174[0] = exp;
					tempAux_174[1] = iseg;
					tempAux_174[2] = gframe;
					tempAux_174[3] = env;
					tempAux_174[4] = globals;
					// Label 1 resumes EvaluateFirstFrame one position further, from gframe.
					return tempAux_172.interleave(new GenericPromise(tempAux_173, tempAux_177, tempAux_174));
				}
			}
			
			return this.EvaluateFirstSequence(exp, cframe, env, globals);
		}
		
		public Flowable EvaluateFirstSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				Flowable tempAux_178 = this.EvaluateFirstExpression(exp.car, cframe, env, globals);
				QueryClosure21 tempAux_179 = this;
				int tempAux_183 = 0;
				object[] tempAux_180 = new object[3];
				tempAux_180[0] = exp.cdr;
				tempAux_180[1] = env;
				tempAux_180[2] = globals;
				// Label 0 continues into EvaluateFirstTail to bind Slot2Symbol.
				return tempAux_178.flatmap(new GenericInternalFunction(tempAux_179, tempAux_183, tempAux_180));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFirstTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return this.BindFirstTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFirstTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateFirstExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) (exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return this.EvaluateFirstBody((Compound) exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable EvaluateFirstBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil)
			{
				if (!exp.car.equalp(OperatorSymbols.LogicalAndSymbol))
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(OperatorSymbols.LogicalAndSymbol))
						return KStream.theEmptyStream;
				cframe = cframe.addBinding(new Binding(OperatorSymbols.FunctionTwoSymbol, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return this.BindFirstRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindFirstRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(OperatorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Same shape as JoinAnswers, but the outer operator is the value of GreaterThanSymbol.
		/// </summary>
		public Flowable JoinFirst(Environment env, Globals globals)
		{
			return env.lookupVariable(OperatorSymbols.GreaterThanSymbol).apply(env.lookupVariable(OperatorSymbols.Slot1Symbol).cross(Compound.appendFunc, env.lookupVariable(OperatorSymbols.ParenSymbol).apply(env.lookupVariable(OperatorSymbols.FunctionTwoSymbol).apply(env.lookupVariable(OperatorSymbols.Slot3Symbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(OperatorSymbols.Slot2Symbol).cross(Compound.appendFunc, Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Dispatches the continuations created in this class: label picks the step and state holds
		/// the values packed when it was created. Labels 0, 3, 6 and 9 bind the tail after a match,
		/// with arg as the element's frame; 1, 4, 7 and 10 resume a scan and do not read arg; 2, 5,
		/// 8 and 11 join one answer frame taken from arg's head. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			switch (label)
			{
				
				case 0: 
					// state is the list after the match, env and globals, as packed in
					// EvaluateFirstSequence.
					return EvaluateFirstTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				
				case 1: 
					// state is exp, iseg, gframe, env and globals; taking cdr moves one position
					// past the one already answered.
					return this.EvaluateFirstFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				
				case 2: 
					// The answer frame is adjoined to this closure's env and stored in
					// InternalFunction.addjoinresult before the join reads it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return this.JoinFirst(InternalFunction.addjoinresult, (Globals) state[0]);
				
				
				case 3: 
					return this.EvaluateNestedTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				
				case 4: 
					return this.EvaluateNestedFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				
				case 5: 
					// As label 2, for the Nested family.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return this.JoinNested(InternalFunction.addjoinresult, (Globals) state[0]);
				
				
				case 6: 
					return this.EvaluateAlternativeTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				
				case 7: 
					return this.EvaluateAlternativeFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// As label 2, for the Alternative family.
					return this.JoinAlternatives(InternalFunction.addjoinresult, (Globals) state[0]);
				
				
				case 9: 
					return this.EvaluateConjunction((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				
				
				case 10: 
					return this.EvaluateDisjunctionFrame(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				
				
				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					// As label 2, for the Disjunction family.
					return this.JoinAnswers(InternalFunction.addjoinresult, (Globals) state[0]);
				
				}
			return null;
		}
		
		/// <summary>
		/// Selects the family apply runs: 3 Disjunction, 2 Alternative, 1 Nested, 0 First.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// Only cid is kept here; env goes to the base class, where the join cases read it.
		/// </summary>
		public QueryClosure21(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// exp is compared by reference: CallXOperatorSymbol asks for every answer as a stream,
		/// while any other value takes only the first answer's join. If nothing matches,
		/// CallXOperatorSymbol gets the empty stream, a SymbolAtom is returned unchanged, and any
		/// other value throws.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable r = null;
			// An id outside 0 to 3 leaves r and retval null, so null is returned.
			switch(this.closureid)
			{
				case 3: 
				{
					r = this.EvaluateDisjunction(args, env, globals);
					// Outside CallXOperatorSymbol mode only the head of r is joined and later
					// frames are not used.
					if (r != KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							retval = this.JoinAnswers(env.adjoin((Frame) r.getHead()), globals);
						else
						{
							Flowable tempAux_186 = r;
							QueryClosure21 tempAux_187 = this;
							int tempAux_191 = 11;
							object[] tempAux_188 = new object[1];
							tempAux_188[0] = globals;
							// Each answer frame goes through call label 11, which adjoins it to
							// env and joins.
							retval = tempAux_186.flatmap(new GenericInternalFunction(tempAux_187, tempAux_191, tempAux_188));
						}
					break;
				}
				
				case 2: 
				{
					// Same handling as case 3, with label 8 joining each answer through
					// JoinAlternatives.
					r = this.EvaluateAlternative(args, env, globals);
					if (r != KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							retval = this.JoinAlternatives(env.adjoin((Frame) r.getHead()), globals);
						else
						{
							Flowable tempAux_192 = r;
							QueryClosure21 tempAux_193 = this;
							int tempAux_197 = 8;
							object[] tempAux_194 = new object[1];
							tempAux_194[0] = globals;
							retval = tempAux_192.flatmap(new GenericInternalFunction(tempAux_193, tempAux_197, tempAux_194));
						}
					break;
				}
				
				case 1: 
				{
					// Same handling as case 3, with label 5 joining each answer through
					// JoinNested.
					r = this.EvaluateNested(args, env, globals);
					if (r != KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							retval = this.JoinNested(env.adjoin((Frame) r.getHead()), globals);
						else
						{
							Flowable tempAux_198 = r;
							QueryClosure21 tempAux_199 = this;
							int tempAux_203 = 5;
							object[] tempAux_200 = new object[1];
							tempAux_200[0] = globals;
							retval = tempAux_198.flatmap(new GenericInternalFunction(tempAux_199, tempAux_203, tempAux_200));
						}
					break;
				}
				
				case 0: 
				{
					// Same handling as case 3, with label 2 joining each answer through JoinFirst.
					r = this.EvaluateFirst(args, env, globals);
					if (r != KStream.theEmptyStream)
						if ((object)exp != (object)OperatorSymbols.CallXOperatorSymbol)
							retval = this.JoinFirst(env.adjoin((Frame) r.getHead()), globals);
						else
						{
							Flowable tempAux_204 = r;
							QueryClosure21 tempAux_205 = this;
							int tempAux_209 = 2;
							object[] tempAux_206 = new object[1];
							tempAux_206[0] = globals;
							retval = tempAux_204.flatmap(new GenericInternalFunction(tempAux_205, tempAux_209, tempAux_206));
						}
					break;
				}
				}
			// No match: the fallback depends on exp, and a null exp throws with the message "Out
			// of the language".
			if (r == KStream.theEmptyStream)
				if ((object)exp == (object)OperatorSymbols.CallXOperatorSymbol)
					retval = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					retval = exp;
				else
					throw new UnknownErrorException((exp == null) ? "Out of the language":exp.ToString());
			
			return retval;
		}
	}
}
