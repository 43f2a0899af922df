/*
 * Runs a fixed set of compiled rules as one closure, and closureid picks which rule body apply
 * runs on an argument list. Rules 1 to 3 bind the first argument as ClassType and keep it only if
 * its handle passes InheritsPredicate against one AWT handle (Button, MenuItem or TextField). They
 * then require the rest of the list to be exactly ActionPerformedEvent and apply Threesome to a
 * fixed triple. Rule 0 binds ClassType and MethodName, then passes through ifmethod's numbered
 * branches to query ListenersTable or call EventMissing. Continuations come back through call, and
 * each of its labels matches one GenericInternalFunction built here, whose state layout is fixed
 * by its creator.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Bxu_ubcmf_fwfout_norrerex
{

	public class RuleClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the rule body that apply runs; apply has a case only for 0 to 3.
		/// </summary>
		private int closureid = 0;

		/// <summary>
		/// The environment goes to the base closure and becomes the env that apply and call extend
		/// with match frames; cid is kept for apply's dispatch.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Branch bodies for rule 0, reached through ifinternalfunction by label. ForceAndQuery
		/// hands over 3664 and 3663, and case 3663 hands over 3662 and 3661. A label with no case
		/// returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{

			Flowable returnflowable = null;
			switch (label)
			{
				case 3663:
					// Tests the ClassHandle defined in ForceAndQuery against the Component handle,
					// then branches to 3662 or 3661.
					returnflowable = env.lookupVariable(KnownSymbols.InheritsPredicate).apply(env.lookupVariable(KnownSymbols.ClassHandle).cross(consFunc, env.lookupVariable(KnownSymbols.JavaAwtComponentHandle).cross(consFunc, nil)), null, globals).flatmap(new ifinternalfunction(3662, 3661, this, env, globals));
					break;
				case 3664:
					// Looks up ListenersTable with the key IdKey builds from the container type
					// name, paired with the bound MethodName.
					returnflowable = env.lookupVariable(KnownSymbols.ListenersTable).apply(env.lookupVariable(KnownSymbols.IdKey).apply(EventNames.ContainerTypeName.cross(consFunc, nil), null, globals).cross(consFunc, env.lookupVariable(KnownSymbols.MethodName).cross(consFunc, nil)), null, globals);
					break;
				case 3661:
					// EventMissing is applied to an empty argument list.
					returnflowable = env.lookupVariable(KnownSymbols.EventMissing).apply(nil, null, globals);
					break;
				case 3662:
					// Same lookup as 3664, but keyed by the component type name.
					returnflowable = env.lookupVariable(KnownSymbols.ListenersTable).apply(env.lookupVariable(KnownSymbols.IdKey).apply(EventNames.ComponentTypeName.cross(consFunc, nil), null, globals).cross(consFunc, env.lookupVariable(KnownSymbols.MethodName).cross(consFunc, nil)), null, globals);
					break;
			}

			return returnflowable;

		}

		/// <summary>
		/// Matches rule 3's arguments. The head is bound as ClassType in a fresh frame and kept
		/// only if its handle passes the TextField test; label 7 then checks the tail. An empty
		/// list gives the empty stream, which apply handles as no match.
		/// </summary>
		public Flowable SolveGoalList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != nil)
			{
				return ContinueOnMatch(BindPatternHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only when the tail is a one-element list equal to ActionPerformedEvent. For
		/// example, args (X ActionPerformedEvent) leave the tail (ActionPerformedEvent) and pass,
		/// while (X) or (X ActionPerformedEvent Y) fail. On success the head frame passes on
		/// unchanged.
		/// </summary>
		public Flowable MatchBareKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != nil && exp.cdr == nil && exp.car.equalp(EventNames.ActionPerformedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Runs the class test with the head frame adjoined to env. An empty result rejects the
		/// frame. A single result is the value itself, so the frame survives unless that value is
		/// FALSE. A longer stream is flatmapped with label 6, which yields the frame once for each
		/// answer that is not FALSE.
		/// </summary>
		public Flowable ContinueOnMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			Flowable returnflowable = null;

			returnflowable = SolveRelationCall(env.adjoin((Frame)(object)matchresult), globals);
			if (returnflowable == KStream.theEmptyStream)
				returnflowable = KStream.theEmptyStream;
			else if (returnflowable.isSingletonStream())
				if (returnflowable != Globals.FALSE)
					returnflowable = matchresult;
				else
					returnflowable = KStream.theEmptyStream;
			else
				returnflowable = returnflowable.flatmap(new GenericInternalFunction(this, 6, matchresult));

			return returnflowable;
		}

		/// <summary>
		/// Gets ClassType's handle via GetHandle and applies InheritsPredicate to that handle and
		/// the TextField handle.
		/// </summary>
		public Flowable SolveRelationCall(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, nil), env.lookupVariable(KnownSymbols.ClassType)) .apply(nil, null, globals).cross(consFunc, env.lookupVariable(KnownSymbols.JavaAwtTextFieldHandle).cross(consFunc, nil)), null, globals);
		}

		/// <summary>
		/// Adds the ClassType binding to the frame passed in; every caller passes an empty frame.
		/// </summary>
		public Flowable BindPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable)(object)exp));
			return cframe;
		}

		/// <summary>
		/// Rule 3's answer: Threesome applied to (ActionPerformedListener KeyPressEvent
		/// KeyPressEventHandlerType).
		/// </summary>
		public Flowable EmitHeadAnswers(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ActionPerformedListener.cross(consFunc, EventNames.KeyPressEvent.cross(consFunc, EventNames.KeyPressEventHandlerType.cross(consFunc, nil))), null, globals);
		}

		/// <summary>
		/// Same matching steps as SolveGoalList, for rule 2, with the MenuItem test and labels 3
		/// and 4.
		/// </summary>
		public Flowable SolveAlternativeList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != nil)
			{
				return ContinueOnAlternative(BindAlternativeHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchBareKeywordAlt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != nil && exp.cdr == nil && exp.car.equalp(EventNames.ActionPerformedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same filtering as ContinueOnMatch, against the MenuItem handle, continuing with label 3.
		/// </summary>
		public Flowable ContinueOnAlternative(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			Flowable returnflowable = null;

			returnflowable = SolveAlternativeCall(env.adjoin((Frame)(object)matchresult), globals);
			if (returnflowable == KStream.theEmptyStream)
				returnflowable = KStream.theEmptyStream;
			else if (returnflowable.isSingletonStream())
				if (returnflowable != Globals.FALSE)
					returnflowable = matchresult;
				else
					returnflowable = KStream.theEmptyStream;
			else
				returnflowable = returnflowable.flatmap(new GenericInternalFunction(this, 3, matchresult));

			return returnflowable;
		}

		public Flowable SolveAlternativeCall(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, nil), env.lookupVariable(KnownSymbols.ClassType)) .apply(nil, null, globals).cross(consFunc, env.lookupVariable(KnownSymbols.JavaAwtMenuItemHandle).cross(consFunc, nil)), null, globals);
		}

		public Flowable BindAlternativeHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable)(object)exp));
			return cframe;
		}

		/// <summary>
		/// Rule 2's answer: Threesome applied to (ActionPerformedListener ClickEvent
		/// EventHandlerType).
		/// </summary>
		public Flowable EmitAlternativeAnswers(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ActionPerformedListener.cross(consFunc, EventNames.ClickEvent.cross(consFunc, EventNames.EventHandlerType.cross(consFunc, nil))), null, globals);
		}

		/// <summary>
		/// Rule 1's matcher, using the Button test and labels 0 and 1.
		/// </summary>
		public Flowable SolveConjunctionList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp != nil)
			{
				return ContinueOnConjunct(BindConjunctHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchBareKeywordThird(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != nil && exp.cdr == nil && exp.car.equalp(EventNames.ActionPerformedEvent))
				return cframe;
			else
				return KStream.theEmptyStream;
		}



		/// <summary>
		/// Same filtering as ContinueOnMatch, against the Button handle, continuing with label 0.
		/// </summary>
		public Flowable ContinueOnConjunct(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;

			Flowable returnflowable = null;

			returnflowable = SolveConjunctCall(env.adjoin((Frame)(object)matchresult), globals);
			if (returnflowable == KStream.theEmptyStream)
				returnflowable = KStream.theEmptyStream;
			else if (returnflowable.isSingletonStream())
				if (returnflowable != Globals.FALSE)
					returnflowable = matchresult;
				else
					returnflowable = KStream.theEmptyStream;
			else
				returnflowable = returnflowable.flatmap(new GenericInternalFunction(this, 0, matchresult));

			return returnflowable;
		}

		public Flowable SolveConjunctCall(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, nil), env.lookupVariable(KnownSymbols.ClassType)) .apply(nil, null, globals).cross(consFunc, env.lookupVariable(KnownSymbols.JavaAwtButtonHandle).cross(consFunc, nil)), null, globals);
		}

		public Flowable BindConjunctHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable)(object)exp));
			return cframe;
		}

		/// <summary>
		/// Gives the same triple as EmitAlternativeAnswers.
		/// </summary>
		public Flowable EmitConjunctAnswers(Environment env, Globals globals)
		{
			return env.lookupVariable(KnownSymbols.Threesome).apply(EventNames.ActionPerformedListener.cross(consFunc, EventNames.ClickEvent.cross(consFunc, EventNames.EventHandlerType.cross(consFunc, nil))), null, globals);
		}

		/// <summary>
		/// Rule 0's matcher needs exactly two arguments: the first is bound as ClassType and the
		/// second as MethodName. For example, (X M) gives a frame with both bindings, while (X) or
		/// (X M Z) gives the empty stream. No class test happens at this stage.
		/// </summary>
		public Flowable MatchPairGoal(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;

			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(KnownSymbols.ClassType, (Flowable)(object)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.MethodName, (Flowable)(object)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines ClassHandle in the given environment from ClassType's handle and forces all
		/// solutions of the value defineVariable returns, so the later branches can look
		/// ClassHandle up. It then tests ClassHandle against the Container handle and hands
		/// branches 3664 and 3663 to ifmethod.
		/// </summary>
		public Flowable ForceAndQuery(Environment env, Globals globals)
		{
			env.defineVariable(KnownSymbols.ClassHandle, MUtils.theexecuting(new Compound(KnownSymbols.GetHandle, nil), env.lookupVariable(KnownSymbols.ClassType)).apply(nil, null, globals)).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.InheritsPredicate).apply(env.lookupVariable(KnownSymbols.ClassHandle).cross(consFunc, env.lookupVariable(KnownSymbols.JavaAwtContainerHandle).cross(consFunc, nil)), null, globals).flatmap(new ifinternalfunction(3664, 3663, this, env, globals));
		}
		/// <summary>
		/// Continuation bodies for GenericInternalFunction. Labels 0, 3 and 6 return the frame in
		/// state[0] for each answer that is not FALSE. Labels 1, 4 and 7 read state as (tail, env,
		/// globals) and check the tail. Labels 2, 5 and 8 read globals from state[0] and emit the
		/// rule's answer for the frame in arg.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable returnvalue = null;

			switch (label)
			{
				case 0:
					if ((object)arg != Globals.FALSE) 
					    returnvalue = (Flowable)state[0]; 
					else
					return KStream.theEmptyStream;
					break;
				case 1:
					returnvalue = MatchBareKeywordThird((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// The adjoined environment passes through the shared static
					// InternalFunction.addjoinresult, written just before it is read. The env
					// adjoined here is the closure's own, not one taken from state.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead()); returnvalue = EmitConjunctAnswers(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					if ((object)arg != Globals.FALSE) 
					    returnvalue = (Flowable)state[0]; 
					else
					return KStream.theEmptyStream;
					break;
				case 4:
					returnvalue = MatchBareKeywordAlt((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead()); returnvalue = EmitAlternativeAnswers(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 6:
					if ((object)arg != Globals.FALSE) 
					    returnvalue = (Flowable)state[0]; 
					else
					return KStream.theEmptyStream;
					break;
				case 7:
					returnvalue = MatchBareKeyword((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead()); returnvalue = EmitHeadAnswers(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}

			return returnvalue;
		}

		/// <summary>
		/// Runs the rule chosen by closureid on args. For rules 1 to 3, when exp is CallXOperator
		/// every matching frame is emitted through labels 8, 5 or 2; otherwise only the first
		/// frame's answer is returned. Rule 0 always uses only the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{

			Flowable returnflowable = null;

			Flowable frame = null;

			switch (closureid)
			{
				case 3:
					frame = SolveGoalList(args, env, globals);
					if (frame != KStream.theEmptyStream)
						if (exp != KnownSymbols.CallXOperator)
							returnflowable = EmitHeadAnswers(env.adjoin((Frame)(object)frame .getHead()), globals);
						else
							returnflowable = frame.flatmap(new GenericInternalFunction(this, 8, globals));
					break;
				case 2:
					frame = SolveAlternativeList(args, env, globals);
					if (frame != KStream.theEmptyStream)
						if (exp != KnownSymbols.CallXOperator)
							returnflowable = EmitAlternativeAnswers(env.adjoin((Frame)(object)frame .getHead()), globals);
						else
							returnflowable = frame.flatmap(new GenericInternalFunction(this, 5, globals));
					break;
				case 1:
					frame = SolveConjunctionList(args, env, globals);
					if (frame != KStream.theEmptyStream)
						if (exp != KnownSymbols.CallXOperator)
							returnflowable = EmitConjunctAnswers(env.adjoin((Frame)(object)frame .getHead()), globals);
						else
							returnflowable = frame.flatmap(new GenericInternalFunction(this, 2, globals));
					break;
				case 0:
					frame = MatchPairGoal(args, env, globals);
					if (frame != KStream.theEmptyStream)
						returnflowable = ForceAndQuery(env.adjoin((Frame)(object)frame .getHead()), globals);
					break;
			}
			// When nothing matches, CallXOperator gives the empty stream and a symbol is returned
			// as the result. Anything else raises UnknownErrorException with its text, or with
			// "Out of the language" when exp is null.
			if (frame == KStream.theEmptyStream)
				if (exp == KnownSymbols.CallXOperator)
					returnflowable = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					returnflowable = exp;
				else
					throw new UnknownErrorException(exp == null ? "Out of the language" : exp . ToString());

			return returnflowable;

		}

	}
}
