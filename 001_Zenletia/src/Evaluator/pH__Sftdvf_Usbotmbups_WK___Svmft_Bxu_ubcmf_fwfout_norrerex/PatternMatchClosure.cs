/*
 * Implements four pattern-match rules as one closure type, chosen by closureid. Each rule takes an
 * argument list and binds its first element to ClassType in a frame. It checks that binding with
 * the InheritsPredicate value, then requires the rest of the list to be exactly one element equal
 * to a fixed EventNames constant. Matching frames are adjoined to the closure's environment, and
 * an expansion call builds the rule's result. Each deferred stream step is a flatmap over a
 * GenericInternalFunction that carries a label and a state array, and call routes that label back
 * to the right method; closure k owns labels 3k to 3k+2 (filter, tail check, expansion), so the
 * labels created here and the cases in call must stay paired.
 */
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex
{
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	
	public class PatternMatchClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the rule that apply runs, 0 to 3, and through it which label triple that rule's
		/// flatmap steps use.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// env becomes the base closure's environment, which every match and expansion step adjoins
		/// frames onto.
		/// </summary>
		public PatternMatchClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Dispatch target for every GenericInternalFunction built in this class: label picks the
		/// step, and state holds the values captured when that function was made. For example,
		/// label 4 receives state [rest of args, env, globals] from MatchPairHead, and arg is one
		/// surviving frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				
				// Labels 0, 3, 6 and 9 filter a multi-valued predicate result. Each non-FALSE
				// element yields the captured frame in state[0], and each FALSE element
				// contributes nothing, so a frame appears once per true element.
				case 0: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 1, 4, 7 and 10 run the tail check for one surviving frame against the
				// captured rest of the argument list.
				case 1: 
					result = MatchNestedAtom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					// Labels 2, 5, 8 and 11 expand once per frame. The head of arg is adjoined to
					// the closure's env and stored in the shared static addjoinresult before the
					// expansion reads it, so that field holds whichever environment was built
					// last.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandNestedTail(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 4: 
					result = MatchPairAtom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandNestedPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 6: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 7: 
					result = MatchTailAtom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandPairPattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 9: 
					if (arg != Globals.FALSE)
						result = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 10: 
					result = MatchSingleAtom((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = ExpandTriplePattern(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
			}
			return result;
		}


		/// <summary>
		/// Runs the rule picked by closureid against args, matching in the closure's own env. exp
		/// acts as a mode: with CallXOperator every match is expanded and a stream is returned,
		/// otherwise only the first match is expanded. A closureid outside 0 to 3 leaves both
		/// result and joinstream null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable joinstream = null;
			switch (closureid)
			{
				
				case 3: 
					joinstream = MatchSequence(args, env, globals);
					if (joinstream != KStream.theEmptyStream)
					{
						// Outside CallXOperator mode only the head frame of the join stream is
						// used and later matches are dropped; in that mode every frame is expanded
						// through the rule's expansion label.
						if (exp != KnownSymbols.CallXOperator)
							result = ExpandTriplePattern(env.adjoin((Frame) joinstream.getHead()), globals);
						else
							result = joinstream.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals}));
					}
					break;
				
				case 2: 
					joinstream = MatchSequenceTail(args, env, globals);
					if (joinstream != KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
							result = ExpandPairPattern(env.adjoin((Frame) joinstream.getHead()), globals);
						else
							result = joinstream.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
					}
					break;
				
				case 1: 
					joinstream = MatchPairHead(args, env, globals);
					if (joinstream != KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
							result = ExpandNestedPattern(env.adjoin((Frame) joinstream.getHead()), globals);
						else
							result = joinstream.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
					}
					break;
				
				case 0: 
					joinstream = MatchNestedSequence(args, env, globals);
					if (joinstream != KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
							result = ExpandNestedTail(env.adjoin((Frame) joinstream.getHead()), globals);
						else
							result = joinstream.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
					}
					break;
				
			}
			// On no match, CallXOperator mode yields the empty stream and a symbol exp is returned
			// unchanged. Anything else raises UnknownErrorException with exp's text, or "Out of
			// the language" when exp is null.
			if (joinstream == KStream.theEmptyStream)
			{
				if (exp == KnownSymbols.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
			return result;
		}


		/// <summary>
		/// Closure 2's matcher binds the first argument, filters it with ContinueTailMatch, then
		/// checks the remaining arguments through label 7; an empty argument list matches nothing.
		/// Example: for (c m) with m equalp to MouseDraggedEvent, c is bound to ClassType, the
		/// frame survives if the predicate holds, and the one-element tail (m) matches.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return ContinueTailMatch(BindTailAtom(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}


		public Flowable MatchTailAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains and it is equalp to
			// EventNames.MouseDraggedEvent, returning the frame itself as the single result. No
			// remaining elements, or two or more, give the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseDraggedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}


		public Flowable ContinueTailMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// Turns the bound frame into zero or more frames by evaluating ExpandTailPattern in
			// env extended with that frame.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = ExpandTailPattern((Environment) env.adjoin((Frame) matchresult), globals);
				// An empty result rejects. A singleton keeps the frame unless it is FALSE, and a
				// longer stream is filtered element by element through label 6.
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{matchresult}));
				return result;
			}
		}


		/// <summary>
		/// Calls the InheritsPredicate value with two arguments, built as a list by cross with
		/// consFunc. The first is what MUtils.theexecuting, given a GetHandle call and the
		/// ClassType binding, returns when applied to no arguments; the second is the
		/// JavaAwtComponentHandle value. The call is the same as in ExpandPairHead and
		/// ExpandNestedHead.
		/// </summary>
		public Flowable ExpandTailPattern(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable ExpandPairPattern(Environment env, Globals globals)
		{
			// Closure 2's expansion calls the EventMissing value with a one-element list holding
			// EventNames.MouseDraggedQualifiedName.
			return env.lookupVariable(KnownSymbols.EventMissing).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseDraggedQualifiedName).cross(Compound.consFunc, Compound.nil), null, globals);
		}


		public Flowable BindTailAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The ClassType binding added here is what the predicate call later reads through
			// lookupVariable once the frame is adjoined. The frame is returned as a Flowable so it
			// can flow where streams are expected.
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}


		/// <summary>
		/// Closure 1's matcher has the same shape as MatchSequenceTail but uses ContinuePairMatch
		/// and label 4.
		/// </summary>
		public Flowable MatchPairHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return ContinuePairMatch(BindPairHead(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}


		public Flowable MatchPairAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same one-element tail rule as MatchTailAtom, this time against
			// EventNames.MouseReleasedEvent.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseReleasedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}


		public Flowable ContinuePairMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// Same filter as ContinueTailMatch, using ExpandPairHead and label 3.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = ExpandPairHead((Environment) env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{matchresult}));
				return result;
			}
		}


		public Flowable ExpandPairHead(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable BindPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}


		public Flowable ExpandNestedPattern(Environment env, Globals globals)
		{
			// Closure 1's expansion calls the Threesome value with a three-element list:
			// MouseReleasedListener, MouseUpEvent and MouseEventHandlerType, nested right to left
			// with cross and consFunc.
			return env.lookupVariable(KnownSymbols.Threesome).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseReleasedListener).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseUpEvent).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseEventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals);
		}


		/// <summary>
		/// Closure 0's matcher uses ContinueNestedMatch and label 1, and its tail check expects
		/// EventNames.MousePressedEvent.
		/// </summary>
		public Flowable MatchNestedSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return ContinueNestedMatch(BindNestedHead(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}


		public Flowable MatchNestedAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MousePressedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}


		public Flowable ContinueNestedMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// Same filter as ContinueTailMatch, using ExpandNestedHead and label 0.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = ExpandNestedHead((Environment) env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{matchresult}));
				return result;
			}
		}


		public Flowable ExpandNestedHead(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable BindNestedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}


		public Flowable ExpandNestedTail(Environment env, Globals globals)
		{
			// Closure 0's expansion calls the Threesome value with MousePressedListener,
			// MouseDownEvent and MouseEventHandlerType.
			return env.lookupVariable(KnownSymbols.Threesome).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MousePressedListener).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseDownEvent).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.MouseEventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals);
		}


		/// <summary>
		/// Closure 3's matcher uses ContinueMatch and label 10, and its tail check expects
		/// EventNames.WindowActivatedEvent.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
				return ContinueMatch(BindMatchedAtom(exp.car, cframe, env, globals), env, globals).flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			else
				return KStream.theEmptyStream;
		}


		public Flowable MatchSingleAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.WindowActivatedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}


		public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// Same filter as ContinueTailMatch, using ExpandMatchPattern and label 9.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable result = null;
				result = ExpandMatchPattern((Environment) env.adjoin((Frame) matchresult), globals);
				if (result == KStream.theEmptyStream)
					result = KStream.theEmptyStream;
				else if (result.isSingletonStream())
				{
					if (result != Globals.FALSE)
						result = matchresult;
					else
						result = KStream.theEmptyStream;
				}
				else
					result = result.flatmap((InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{matchresult}));
				return result;
			}
		}


		public Flowable ExpandMatchPattern(Environment env, Globals globals)
		{
			// Differs from the other predicate calls only in passing the JavaAwtWindowHandle value
			// in place of JavaAwtComponentHandle.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtWindowHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}


		public Flowable BindMatchedAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}


		public Flowable ExpandTriplePattern(Environment env, Globals globals)
		{
			// Closure 3's expansion calls the Threesome value with WindowActivatedListener,
			// ActivatedEvent and EventHandlerType.
			return env.lookupVariable(KnownSymbols.Threesome).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.WindowActivatedListener).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.ActivatedEvent).cross(Compound.consFunc, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) EventNames.EventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals);
		}


	}
}
