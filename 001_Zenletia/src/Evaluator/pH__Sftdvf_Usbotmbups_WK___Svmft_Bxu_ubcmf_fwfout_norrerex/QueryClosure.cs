/*
 * Implements four pattern-matching rules in one closure object, picked by closureid: 0 Filter, 1
 * Not, 2 Or, 3 And. Each rule's Head method binds KnownSymbols.ClassType to the first argument in
 * a fresh frame. It keeps that frame only if the InheritsPredicate found in the environment
 * accepts the class's handle against a fixed handle, and then only if the remaining arguments are
 * exactly one expected event name. On a match, apply calls the Threesome function on a fixed
 * listener, event and handler-type list, under the environment extended with the matched frame.
 * Steps deferred through flatmap come back into call as an integer label plus a state array, so
 * each label and state layout built here must match its case in call.
 */
using System;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex
{
	/// <summary>
	/// Streams are compared by reference with KStream.theEmptyStream throughout, so only that
	/// shared instance counts as no match; an empty stream that is a different object would be
	/// treated as a match.
	/// </summary>
	public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Head step of the And rule (closureid 3): a stream holding the binding frame when the
		/// first argument passes the class check and the rest is the single TextValueChangedEvent,
		/// otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so ClassType is the only binding the rule ever
			// contributes.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// An empty argument list can't supply a class, so it fails at once without touching
			// the environment.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Bind first, then the inheritance check; the check reads ClassType from the
				// environment, so it needs the binding already in place.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_2_ = ContinueAndMatch(BindAndCar(exp.car, frame, env, globals), env, globals);
				QueryClosure closure = this;
				int label = 10;
				// Layout consumed by case 10 of call: state[0] is the argument tail, state[1] the
				// environment, state[2] the globals; the frame arrives as the flatmap argument.
				object[] state = new object[]{exp.cdr, env, globals};
				// Each frame that passed the class check is run through MatchAndTail, so the tail
				// test is applied after the inheritance test, not before.
				return join_result_2_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tail check for And: succeeds only for a one-element list whose element is equalp to
		/// TextValueChangedEvent. For (E) with E matching, it returns cframe; for nil, (E F) or any
		/// other single element, it returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cdr test uses reference equality with Compound.nil, so the tail must end in that
			// shared nil to count as one element long.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(EventNames.TextValueChangedEvent))
			{
				// The frame itself is returned as the stream, which relies on a Frame also being a
				// Flowable.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Filters a candidate frame through the And rule's inheritance check. A single-valued
		/// predicate result decides directly; a multi-valued one is flatmapped so each non-FALSE
		/// value yields the original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAndMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Nothing was bound, so the predicate is never evaluated.
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// The cast works because BindAndCar returns the frame produced by addBinding; the
				// predicate sees ClassType only through this adjoined environment.
				result = SearchAndRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				// An empty predicate result means the class check produced nothing, so the frame
				// is dropped.
				if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					// A single-valued result is compared by reference with Globals.FALSE as a
					// value. Anything other than that exact object keeps the frame, so a different
					// false-like value would still pass.
					if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// Several predicate values: label 9 maps each one to the frame (state[0]) or
					// to the empty stream. A frame can therefore be repeated once for every
					// non-FALSE value.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_1_ = result;
					QueryClosure closure = this;
					int label = 9;
					object[] state = new object[]{matchresult};
					result = join_result_1_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
				}
				return result;
			}
		}
		
		/// <summary>
		/// Evaluates the InheritsPredicate on a two-element list: the result of running GetHandle,
		/// built through MUtils.theexecuting on the ClassType binding, and the
		/// JavaAwtTextFieldHandle binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchAndRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Every lookup goes through the given environment, so ClassType must already be bound
			// in it, which ContinueAndMatch ensures by adjoining the frame first.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtTextFieldHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Returns cframe extended with ClassType bound to exp. The cast means exp must also be a
		/// Flowable, or this throws InvalidCastException; env and globals are not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndCar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Result of the And rule: Threesome applied to TextValueChangedListener, TextChangedEvent
		/// and EventHandlerType, looked up in an environment that already holds the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAndPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.TextValueChangedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.TextChangedEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Head step of the Or rule (closureid 2). Its flow matches MatchAndHead; the difference is
		/// the handle used in SearchOrRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The class check runs before the tail check; label 7 routes each surviving frame
				// to MatchOrTail.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_8_ = ContinueOrMatch(BindOrCar(exp.car, frame, env, globals), env, globals);
				QueryClosure closure = this;
				int label = 7;
				object[] state = new object[]{exp.cdr, env, globals};
				return join_result_8_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tail check for Or: like the And rule, it requires exactly one trailing element equalp to
		/// TextValueChangedEvent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOrTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A two-element tail fails the reference test of cdr against Compound.nil and returns
			// empty.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(EventNames.TextValueChangedEvent))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same candidate filtering as ContinueAndMatch, but through SearchOrRest, with label 6 for
		/// multi-valued results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueOrMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// The frame from BindOrCar is adjoined so the predicate can read ClassType.
				result = SearchOrRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					// Only the exact Globals.FALSE object rejects the frame when the predicate
					// yields one value.
					if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					// State holds just the frame, which case 6 returns for each non-FALSE value.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_7_ = result;
					QueryClosure closure = this;
					int label = 6;
					object[] state = new object[]{matchresult};
					result = join_result_7_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
				}
				return result;
			}
		}
		
		/// <summary>
		/// Same predicate call as SearchAndRest, but the second list element is the
		/// JavaAwtTextComponentHandle binding. This handle is the only point where the Or rule
		/// differs from the And rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchOrRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtTextComponentHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Identical to BindAndCar: binds ClassType to exp in cframe and returns the new frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrCar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Builds the same three-element Threesome call as ExpandAndPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOrPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.TextValueChangedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.TextChangedEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Head step of the Not rule (closureid 1): class check against the JavaAwtListHandle, then
		/// the tail must be ItemStateChangedEvent.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 4 sends each frame that passed the class check to MatchNotTail with the
				// argument tail, environment and globals in state.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_14_ = ContinueNotMatch(BindNotCar(exp.car, frame, env, globals), env, globals);
				QueryClosure closure = this;
				int label = 4;
				object[] state = new object[]{exp.cdr, env, globals};
				return join_result_14_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Tail check for Not: exactly one element, equalp to ItemStateChangedEvent rather than the
		/// text event used by And and Or.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// All three conditions must hold; exp being nil short-circuits, so exp.car is never
			// read on an empty tail.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(EventNames.ItemStateChangedEvent))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Candidate filtering for Not through SearchNotRest; label 3 handles multi-valued
		/// predicate results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueNotMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// The environment passed to SearchNotRest is the closure's env with the ClassType
				// frame adjoined.
				result = SearchNotRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_13_ = result;
					QueryClosure closure = this;
					int label = 3;
					object[] state = new object[]{matchresult};
					result = join_result_13_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
				}
				return result;
			}
		}
		
		/// <summary>
		/// The predicate's second argument is the JavaAwtListHandle binding; the rest matches
		/// SearchAndRest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchNotRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A missing handle binding surfaces here through lookupVariable, only for the rule
			// that uses it.
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtListHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same as the other Bind methods: one ClassType binding added to cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNotCar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Threesome applied to ItemStateChangedListener, SelectedIndexChangedEvent and
		/// EventHandlerType; the Filter rule builds the same list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandNotPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ItemStateChangedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.SelectedIndexChangedEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Head step of the Filter rule (closureid 0): class check against the JavaAwtChoiceHandle,
		/// then an ItemStateChangedEvent tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Label 1 routes surviving frames to MatchFilterTail.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_17_ = ContinueFilterMatch(BindFilterCar(exp.car, frame, env, globals), env, globals);
				QueryClosure closure = this;
				int label = 1;
				object[] state = new object[]{exp.cdr, env, globals};
				return join_result_17_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns cframe when exp is exactly one element equalp to ItemStateChangedEvent,
		/// otherwise the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in the Not rule, the single trailing element must be ItemStateChangedEvent.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.car.equalp(EventNames.ItemStateChangedEvent))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Candidate filtering for Filter through SearchFilterRest; label 0 handles multi-valued
		/// predicate results.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFilterMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Adjoining the frame makes ClassType visible to SearchFilterRest.
				result = SearchFilterRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((object) result == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (result.isSingletonStream())
				{
					if ((object) result != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = matchresult;
					}
					else
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_16_ = result;
					QueryClosure closure = this;
					int label = 0;
					object[] state = new object[]{matchresult};
					result = join_result_16_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
				}
				return result;
			}
		}
		
		/// <summary>
		/// The predicate's second argument is the JavaAwtChoiceHandle binding. This handle is the
		/// only point where Filter differs from Not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchFilterRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KnownSymbols.GetHandle, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), env.lookupVariable(KnownSymbols.ClassType)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, env.lookupVariable(KnownSymbols.JavaAwtChoiceHandle).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Same single ClassType binding as the other Bind methods.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterCar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.ClassType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Identical to ExpandNotPattern; Filter and Not differ only in the class check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFilterPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ItemStateChangedListener.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.SelectedIndexChangedEvent.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, EventNames.EventHandlerType.cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Picks which rule apply runs. It is declared new, so it hides any inherited member of
		/// that name, and it is set only in the constructor.
		/// </summary>
		new private int closureid = 0;
		
		/// <summary>
		/// env goes to the base ClosureAtom and is read later as the inherited env; globals is not
		/// kept, because each apply call supplies its own.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
			base(env)
		{
			// Expected to be 0 to 3, one value per rule in apply.
			this.closureid = cid;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction: label picks the step and state
		/// carries what the step needs, while arg is the current stream element. Each group of
		/// labels serves one rule: 0-2 Filter, 3-5 Not, 6-8 Or, 9-11 And.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			// Within each rule, the first label filters predicate values, the second runs the tail
			// check, and the third expands the pattern.
			switch (label)
			{
                
				// Predicate-value filter: keeps the frame in state[0] unless arg is the exact
				// Globals.FALSE object. Labels 3, 6 and 9 do the same for the other rules.
				case 0: 
					if ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				
				// Tail check: arg is a frame that passed the class check, and state holds the
				// argument tail, the environment and the globals set by MatchFilterHead.
				case 1: 
					return MatchFilterTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				
				// Expansion for one matched frame, reached when apply flatmaps over all matches;
				// state[0] is the globals.
				case 2: 
					// The extended environment is stored in the static
					// InternalFunction.addjoinresult before use, so this value is shared by every
					// closure and is overwritten on each expansion.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return ExpandFilterPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				
				case 3: 
					if ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				
				case 4: 
					return MatchNotTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				
				case 5: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return ExpandNotPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				
				case 6: 
					if ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				
				case 7: 
					return MatchOrTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				
				case 8: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return ExpandOrPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				
				case 9: 
					if ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				
				case 10: 
					return MatchAndTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				
				case 11: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					return ExpandAndPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				
				// A label with no case yields null, not the empty stream.
				default: 
					return null;
				
			}
		}
		
		/// <summary>
		/// Runs the rule chosen by closureid on args. When exp is not the CallXOperator symbol,
		/// only the first matched frame is expanded; when it is, every matched frame is expanded
		/// through flatmap.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			// matchresult stays null unless one of the four cases runs.
			switch (this.closureid)
			{
				
				// For example, with args (X E), the Filter rule binds ClassType to X. If the
				// predicate accepts X's handle against the Choice handle and E equals
				// ItemStateChangedEvent, matchresult holds that frame.
				case 0: 
					matchresult = MatchFilterHead(args, env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Direct mode: getHead takes just the first frame, so later matches are
						// ignored.
						if ((object) exp != (object) KnownSymbols.CallXOperator)
						{
							result = ExpandFilterPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
						else
						{
							// Call mode: label 2 expands every matched frame lazily through
							// flatmap.
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_6_ = matchresult;
							QueryClosure closure = this;
							int label = 2;
							object[] state = new object[]{globals};
							result = join_result_6_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
						}
					}
					break;
				
				case 1: 
					matchresult = MatchNotHead(args, env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object) exp != (object) KnownSymbols.CallXOperator)
						{
							result = ExpandNotPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_4_ = matchresult;
							QueryClosure closure = this;
							int label = 5;
							object[] state = new object[]{globals};
							result = join_result_4_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
						}
					}
					break;
				
				case 2: 
					matchresult = MatchOrHead(args, env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object) exp != (object) KnownSymbols.CallXOperator)
						{
							result = ExpandOrPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_2_ = matchresult;
							QueryClosure closure = this;
							int label = 8;
							object[] state = new object[]{globals};
							result = join_result_2_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
						}
					}
					break;
				
				case 3: 
					matchresult = MatchAndHead(args, env, globals);
					if ((object) matchresult != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object) exp != (object) KnownSymbols.CallXOperator)
						{
							result = ExpandAndPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult.getHead()), globals);
						}
						else
						{
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable join_result_0_ = matchresult;
							QueryClosure closure = this;
							int label = 11;
							object[] state = new object[]{globals};
							result = join_result_0_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure, label, state));
						}
					}
					break;
			}
			// This fallback runs only when the head match returned the shared empty stream.
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Call mode with no match gives an empty result instead of an error.
				if ((object) exp == (object) KnownSymbols.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// A symbol that matched no rule is returned unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other unmatched exp raises UnknownErrorException with its text, or with
					// a fixed message when exp is null.
					throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
				}
			}
			// On a match, this is the expansion chosen above.
			return result;
		}
	}
}
