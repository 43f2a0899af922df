/*
 * Matches an argument list against one of four fixed patterns, chosen by the closure id. On
 * success it yields a three-element query built from a listener, an event and a handler type. Each
 * pattern binds the first argument to ClassType in a fresh frame. It keeps that frame only if the
 * InheritsPredicate found in the environment accepts the GetHandle result together with
 * JavaAwtComponentHandle, and then requires exactly one more argument, equalp to that pattern's
 * event name. Stream results continue lazily through GenericInternalFunction objects that call
 * back into call with a label and a state array, so each label and state layout must match the
 * flatmap site that creates it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using MUtils=Zenletia.Kablok.Runtime.matcher.MUtils;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex
{
	public class MatchClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects which pattern apply runs: 0 clicked, 1 entered, 2 exited, 3 moved; no other
		/// value has a case.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the base class and becomes the env field that matched frames are
		/// adjoined to when triples are built.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects this class creates.
		/// Labels come in threes per pattern: 0–2 clicked, 3–5 entered, 6–8 exited, 9–11 moved. The
		/// first of each three checks a predicate value in arg, the second checks the remaining
		/// arguments against the frame in arg, and the third builds the triple from the head frame
		/// of arg.
		/// </summary>
		public override Flowable  call(int label, Object[] state, Sexp arg)
		{
			Flowable flowable = null;
			Environment addjoinenv = null;
			switch (label)
			{
				
				// Reached from FilterFourthResults when the predicate gave several values; each
				// value other than the FALSE object passes the saved frame state[0] on, so one
				// frame can appear once per accepting value.
				case 0: 
					
					if ((System.Object) arg != (System.Object) Globals.FALSE)
					{
						flowable = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				
				// state is {rest of args, env, globals} as packed by MatchFourthSequence; arg is
				// one frame that survived the predicate filter.
				case 1: 
					
					flowable = MatchFourthKeyword((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2: 
					// Only the head of arg is adjoined, and to the closure's own env, as in the
					// direct path of apply; state holds just globals.
					addjoinenv = env.adjoin((Frame) arg.getHead());
					flowable = BuildFourthTriple(addjoinenv, (Globals) state[0]);
					break;
				
				case 3: 
					
					// Same three steps as labels 0–2 for the entered pattern, created by
					// FilterThirdResults, MatchThirdSequence and apply with id 1.
					if ((System.Object) arg != (System.Object) Globals.FALSE)
					{
						flowable = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				
				case 4: 
					
					flowable = MatchThirdKeyword((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
				case 5: 
					addjoinenv = env.adjoin((Frame) arg.getHead());
					flowable = BuildThirdTriple(addjoinenv, (Globals) state[0]);
					break;
				
				case 6: 
					
					// Same three steps for the exited pattern, created by FilterSecondResults,
					// MatchSecondSequence and apply with id 2.
					if ((System.Object) arg != (System.Object) Globals.FALSE)
					{
						flowable = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				
				case 7: 
					
					flowable = MatchSecondKeyword((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
				case 8: 
					addjoinenv = env.adjoin((Frame) arg.getHead());
					flowable = BuildSecondTriple(addjoinenv, (Globals) state[0]);
					break;
				
				case 9: 
					
					// Same three steps for the moved pattern, created by FilterMatchResults,
					// MatchSequence and apply with id 3.
					if ((System.Object) arg != (System.Object) Globals.FALSE)
					{
						flowable = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					
					break;
				
				case 10: 
					
					flowable = MatchSingleKeyword((Compound) state[0], ((Frame) arg), (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					addjoinenv = env.adjoin((Frame) arg.getHead());
					flowable = BuildTripleQuery(addjoinenv, (Globals) state[0]);
					break;
				
			}
			return flowable;
		}
		/// <summary>
		/// Runs the pattern for closureid against args, then picks how to report. When exp is the
		/// CallXOperator symbol, every matched frame yields a triple through a flatmap; otherwise
		/// only the first frame is used and the triple is built at once. With no match,
		/// CallXOperator gives the empty stream, a symbol exp is returned unchanged, and anything
		/// else raises UnknownErrorException. An id outside 0–3 leaves result and matchresult null,
		/// so null is returned.
		/// </summary>
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matchresult = null;
			Object[] state;
			switch (closureid)
			{
				
				// Id 3 is the MouseMovedEvent pattern; its lazy triple step is label 11.
				case 3: 
					matchresult = MatchSequence(args, env, globals);
					if ((System.Object) matchresult != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) KnownSymbols.CallXOperator)
						{
							// The head frame is layered over the closure env so BuildTripleQuery
							// looks up Threesome with the match bindings in view.
							result = BuildTripleQuery(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							// Only globals is captured, because call rebuilds the environment from
							// the closure's env and the frame it receives.
							state = new Object[]{globals};
							result = matchresult.flatmap(new GenericInternalFunction(this, 11, state));
						}
					}
					break;
				
				// Id 2 is the MouseExitedEvent pattern, continued lazily by label 8.
				case 2: 
					matchresult = MatchSecondSequence(args, env, globals);
					if ((System.Object) matchresult != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) KnownSymbols.CallXOperator)
						{
							result = BuildSecondTriple(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							state = new Object[]{globals};
							result = matchresult.flatmap(new GenericInternalFunction(this, 8, state));
						}
					}
					break;
				
				// Id 1 is the MouseEnteredEvent pattern, continued lazily by label 5.
				case 1: 
					matchresult = MatchThirdSequence(args, env, globals);
					if ((System.Object) matchresult != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) KnownSymbols.CallXOperator)
						{
							result = BuildThirdTriple(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							state = new Object[]{globals};
							result = matchresult.flatmap(new GenericInternalFunction(this, 5, state));
						}
					}
					break;
				
				// Id 0 is the MouseClickedEvent pattern, continued lazily by label 2.
				case 0: 
					matchresult = MatchFourthSequence(args, env, globals);
					if ((System.Object) matchresult != (System.Object) KStream.theEmptyStream)
					{
						if ((System.Object) exp != (System.Object) KnownSymbols.CallXOperator)
						{
							result = BuildFourthTriple(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							state = new Object[]{globals};
							result = matchresult.flatmap(new GenericInternalFunction(this, 2, state));
						}
					}
					break;
				}
			// Reached for any known id that matched nothing, with result still null at this point.
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) KnownSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if ((System.Object) exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					// A null exp is not a SymbolAtom, so it lands here and the message is the
					// fixed text instead of exp.ToString().
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((System.Object) exp == null?"Out of the language":exp.ToString());
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns the empty stream for an empty args list without evaluating the predicate.
		/// </summary>
		public Flowable  MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				// Order matters: bind the first argument, filter that frame through the predicate,
				// then check the rest with label 10, packing exp.cdr, env and globals in the order
				// call unpacks them.
				return  FilterMatchResults(BindSingleVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains and it is equalp to MouseMovedEvent. For
		/// args (a e) the rest (e) passes, while (a) leaves nil and (a e e) leaves a non-nil cdr,
		/// both giving the empty stream.
		/// </summary>
		public Flowable  MatchSingleKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil && exp.car.equalp(EventNames.MouseMovedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The bound frame itself is the matchresult; it is adjoined to env so the predicate can
		/// see ClassType.
		/// </summary>
		public Flowable  FilterMatchResults(Flowable matchresult, Environment env, Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable actionresult = null;
			Environment addenv = env.adjoin((Frame) matchresult);
			actionresult = EvaluateJoinBody(addenv, globals);
			
			// An empty predicate result rejects the frame.
			if ((System.Object) actionresult == (System.Object) KStream.theEmptyStream)
				actionresult = KStream.theEmptyStream;
			else if (actionresult.isSingletonStream())
			{
				// A singleton result is compared by reference with the FALSE object; anything else
				// keeps the frame, so a single non-boolean value also counts as acceptance.
				if ((System.Object) actionresult != (System.Object) Globals.FALSE)
					actionresult = matchresult;
				else
					actionresult = KStream.theEmptyStream;
			}
			else
			{
				// Several predicate values are resolved lazily by label 9, which passes the frame
				// along once per non-FALSE value.
				actionresult = actionresult.flatmap(new GenericInternalFunction(this, 9, new Object[]{matchresult}));
			}
			return actionresult;
		}
		
		/// <summary>
		/// Applies the InheritsPredicate value from env to a two-element list: the result of
		/// calling what MUtils.theexecuting returns for a GetHandle form and the ClassType value,
		/// then the JavaAwtComponentHandle value. All three names are looked up in env at each
		/// call, so env must bind ClassType.
		/// </summary>
		public Flowable  EvaluateJoinBody(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Callers pass PairFrame.nil, so the returned frame holds just this binding; a first
		/// argument that is not a Flowable makes the cast throw InvalidCastException.
		/// </summary>
		public Flowable  BindSingleVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Applies the Threesome value from env to the list of MouseMovedListener, MouseMoveEvent
		/// and MouseEventHandlerType; this builder uses MouseEventHandlerType, while the other
		/// three use EventHandlerType.
		/// </summary>
		public Flowable  BuildTripleQuery(Environment env, Globals globals)
		{
			return (env.lookupVariable(KnownSymbols.Threesome).apply((EventNames.MouseMovedListener).cross(Compound.consFunc, (EventNames.MouseMoveEvent).cross(Compound.consFunc, (EventNames.MouseEventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Same steps as MatchSequence for the MouseExitedEvent pattern, continuing with label 7.
		/// </summary>
		public Flowable  MatchSecondSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				return  FilterSecondResults(BindSecondVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-remaining-element rule as MatchSingleKeyword, against MouseExitedEvent.
		/// </summary>
		public Flowable  MatchSecondKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil && exp.car.equalp(EventNames.MouseExitedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same filtering as FilterMatchResults, using EvaluateSecondJoin and label 6 for
		/// multi-valued predicate results.
		/// </summary>
		public Flowable  FilterSecondResults(Flowable matchresult, Environment env, Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable actionresult = null;
			Environment addenv = env.adjoin((Frame) matchresult);
			actionresult = EvaluateSecondJoin(addenv, globals);
			
			if ((System.Object) actionresult == (System.Object) KStream.theEmptyStream)
				actionresult = KStream.theEmptyStream;
			else if (actionresult.isSingletonStream())
			{
				if ((System.Object) actionresult != (System.Object) Globals.FALSE)
					actionresult = matchresult;
				else
					actionresult = KStream.theEmptyStream;
			}
			else
			{
				actionresult = actionresult.flatmap(new GenericInternalFunction(this, 6, new Object[]{matchresult}));
			}
			return actionresult;
		}
		
		/// <summary>
		/// Same predicate call as EvaluateJoinBody.
		/// </summary>
		public Flowable  EvaluateSecondJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  BindSecondVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Builds the triple from MouseExitedListener, MouseLeaveEvent and EventHandlerType.
		/// </summary>
		public Flowable  BuildSecondTriple(Environment env, Globals globals)
		{
			return (env.lookupVariable(KnownSymbols.Threesome).apply((EventNames.MouseExitedListener).cross(Compound.consFunc, (EventNames.MouseLeaveEvent).cross(Compound.consFunc, (EventNames.EventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Same steps as MatchSequence for the MouseEnteredEvent pattern, continuing with label 4.
		/// </summary>
		public Flowable  MatchThirdSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				return  FilterThirdResults(BindThirdVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-remaining-element rule, against MouseEnteredEvent.
		/// </summary>
		public Flowable  MatchThirdKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil && exp.car.equalp(EventNames.MouseEnteredEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same filtering as FilterMatchResults, using EvaluateThirdJoin and label 3 for
		/// multi-valued results.
		/// </summary>
		public Flowable  FilterThirdResults(Flowable matchresult, Environment env, Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable actionresult = null;
			Environment addenv = env.adjoin((Frame) matchresult);
			actionresult = EvaluateThirdJoin(addenv, globals);
			
			if ((System.Object) actionresult == (System.Object) KStream.theEmptyStream)
				actionresult = KStream.theEmptyStream;
			else if (actionresult.isSingletonStream())
			{
				if ((System.Object) actionresult != (System.Object) Globals.FALSE)
					actionresult = matchresult;
				else
					actionresult = KStream.theEmptyStream;
			}
			else
			{
				actionresult = actionresult.flatmap(new GenericInternalFunction(this, 3, new Object[]{matchresult}));
			}
			return actionresult;
		}
		
		/// <summary>
		/// Same predicate call as EvaluateJoinBody.
		/// </summary>
		public Flowable  EvaluateThirdJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  BindThirdVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Builds the triple from MouseEnteredListener, MouseEnterEvent and EventHandlerType.
		/// </summary>
		public Flowable  BuildThirdTriple(Environment env, Globals globals)
		{
			return (env.lookupVariable(KnownSymbols.Threesome).apply((EventNames.MouseEnteredListener).cross(Compound.consFunc, (EventNames.MouseEnterEvent).cross(Compound.consFunc, (EventNames.EventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
		
		/// <summary>
		/// Same steps as MatchSequence for the MouseClickedEvent pattern, continuing with label 1.
		/// </summary>
		public Flowable  MatchFourthSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				return  FilterFourthResults(BindFourthVariable(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-remaining-element rule, against MouseClickedEvent.
		/// </summary>
		public Flowable  MatchFourthKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil && exp.car.equalp(EventNames.MouseClickedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same filtering as FilterMatchResults, using EvaluateFourthJoin and label 0 for
		/// multi-valued results.
		/// </summary>
		public Flowable  FilterFourthResults(Flowable matchresult, Environment env, Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable actionresult = null;
			Environment addenv = env.adjoin((Frame) matchresult);
			actionresult = EvaluateFourthJoin(addenv, globals);
			
			if ((System.Object) actionresult == (System.Object) KStream.theEmptyStream)
				actionresult = KStream.theEmptyStream;
			else if (actionresult.isSingletonStream())
			{
				if ((System.Object) actionresult != (System.Object) Globals.FALSE)
					actionresult = matchresult;
				else
					actionresult = KStream.theEmptyStream;
			}
			else
			{
				actionresult = actionresult.flatmap(new GenericInternalFunction(this, 0, new Object[]{matchresult}));
			}
			return actionresult;
		}
		
		/// <summary>
		/// Same predicate call as EvaluateJoinBody.
		/// </summary>
		public Flowable  EvaluateFourthJoin(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable  BindFourthVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Builds the triple from MouseClickedListener, ClickEvent and EventHandlerType.
		/// </summary>
		public Flowable  BuildFourthTriple(Environment env, Globals globals)
		{
			return (env.lookupVariable(KnownSymbols.Threesome).apply((EventNames.MouseClickedListener).cross(Compound.consFunc, (EventNames.ClickEvent).cross(Compound.consFunc, (EventNames.EventHandlerType).cross(Compound.consFunc, Compound.nil))), null, globals));
		}
	}
}
