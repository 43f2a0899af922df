namespace Zenletia.JLCA.DefaultValues
{
	using System.Runtime;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// A closure whose apply behaviour is chosen by closureid and whose call method resumes the
	/// matching continuations labelled 0 to 24. The inherited env is the environment the closure
	/// was created in; every variable lookup and every adjoin starts from it, so a closure sees
	/// whatever its creator bound before constructing it.
	/// </summary>
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the apply branch, 0 through 3. Ids 1 and 3 are created inside this class, by
		/// ExecuteHeadQuery and RunRuleBody, so they inherit those methods' environments.
		/// </summary>
		private int closureid = 0;
		
		/// <summary>
		/// Only the id and the environment are kept; every method below receives its Globals as an
		/// explicit parameter.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Resumes a suspended matching step. Each GenericInternalFunction or GenericPromise below
		/// is built with this closure, a label and a state array, and the label selects the branch
		/// here. For flatmap continuations, arg is the Frame produced by the previous matcher, and
		/// state holds the remaining list or element, the environment and globals. For the promise
		/// labels 4, 8, 14, 15, 21 and 22, arg is not read, and state holds the current list
		/// position, the segment start, the saved frame, the environment and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable cresult = null;
			switch (label)
			{
				
				// Label 0 continues MatchDisjunctionItems after the KeySymbol element matched:
				// MatchDisjunctionTail binds the rest of the expanded list to TypeValueSymbol.
				case 0: 
					cresult = (Flowable) MatchDisjunctionTail((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				// Labels 1, 5, 9 and 16 filter an equality proof stream. A non-FALSE solution
				// yields the candidate frame saved in state[0]. A FALSE solution becomes the empty
				// stream, so flatmap drops it.
				case 1: 
					if (!(arg == Globals.FALSE))
						cresult = (Flowable) (state[0]);
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 2 and 3 complete a CallSymbol element: label 2 binds the call's arguments
				// after the DotSymbol target to InitSymbol, and label 3 binds the list after the
				// element to SecondSegmentSymbol.
				case 2: 
					cresult = (Flowable) BindDisjunctionSegmentAtom((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 3: 
					cresult = (Flowable) BindDisjunctionSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				// Promise labels restart their segment matcher at state[0].cdr from the frame
				// saved before the segment variable was bound. This yields the solutions whose
				// leading segment is one element longer.
				case 4: 
					cresult = (Flowable) MatchDisjunctionGoals(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				case 5: 
					if (!(arg == Globals.FALSE))
						cresult = (Flowable) (state[0]);
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 6 and 7 are the AssignSymbol counterparts of labels 2 and 3 on the
				// ResolveConjunction path: RestSymbol gets the remaining assignment arguments,
				// then SecondSegmentSymbol gets the list after the element.
				case 6: 
					cresult = (Flowable) BindConjunctionSegmentList((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 7: 
					cresult = (Flowable) BindConjunctionSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 8: 
					cresult = (Flowable) MatchConjunctionList(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				case 9: 
					if (!(arg == Globals.FALSE))
						cresult = (Flowable) (state[0]);
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 10 to 13 serve ResolveRuleHead. Label 10 binds PropertySymbol from the
				// single argument left after the IdSymbol match, label 11 binds RestSymbol, label
				// 12 binds ElementSymbol to the whole element held in state[0], and label 13 binds
				// SecondSegmentSymbol.
				case 10: 
					cresult = (Flowable) BindBodyTail((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 11: 
					cresult = (Flowable) BindBodyGoal((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 12: 
					cresult = (Flowable) BindHeadAtom((Sexp) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 13: 
					cresult = (Flowable) BindHeadSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 14: 
					cresult = (Flowable) MatchHeadGoals(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				case 15: 
					cresult = (Flowable) MatchResultGoals(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				case 16: 
					if (!(arg == Globals.FALSE))
						cresult = (Flowable) (state[0]);
					else
						return KStream.theEmptyStream;
					break;
				
				// Labels 17 to 20 do for ResolveSubgoal what labels 10 to 13 do for
				// ResolveRuleHead, in the same order of bindings.
				case 17: 
					cresult = (Flowable) BindSingleGoal((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 18: 
					cresult = (Flowable) BindConsSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 19: 
					cresult = (Flowable) BindFrameAtom((Sexp) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 20: 
					cresult = (Flowable) BindGoalSegment((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 21: 
					cresult = (Flowable) MatchGoalSequence(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				case 22: 
					cresult = (Flowable) MatchSegmentsInterleaved(((Compound) (state[0])).cdr, (Compound) (state[1]), (Frame) (state[2]), (Environment) (state[3]), (Globals) (state[4]));
					break;
				
				// Label 23 continues MatchEachElement once the KeySymbol element matched, binding
				// the list remainder to ValueSymbol.
				case 23: 
					cresult = (Flowable) MatchTailAtom((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				// Label 24 runs ProcessPairs for one frame when apply flatmaps closure 3's
				// matches. The adjoined environment goes through the static
				// InternalFunction.addjoinresult, which every label-24 call overwrites before
				// reading it back.
				case 24: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					cresult = (Flowable) ProcessPairs(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				}
			return cresult;
		}
		
		/// <summary>
		/// Binds args through the branch for closureid and, if binding succeeds, runs that branch's
		/// body in env extended by the first frame. When binding fails, exp decides the outcome:
		/// CallXOperatorSymbol gives the empty stream, any other SymbolAtom is returned unchanged,
		/// and anything else throws UnknownErrorException, whose text is "Out of the language" when
		/// exp is null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable cresult = null;
			Flowable remappingresult = null;
			switch (closureid)
			{
				
				// Closure 3 handles one table entry. For an exp other than CallXOperatorSymbol,
				// only the first frame from EvalSingleArgument is processed. For
				// CallXOperatorSymbol, every frame is processed through label 24, which gets
				// globals from the one-slot state array.
				case 3: 
					remappingresult = EvalSingleArgument(args, env, globals);
					if (remappingresult != KStream.theEmptyStream)
					{
						if (exp != SymbolNames.CallXOperatorSymbol)
							cresult = (Flowable) ProcessPairs(env.adjoin((Frame) remappingresult.getHead()), globals);
						else
						{
							object[] temp_object_array = new object[1];
							temp_object_array[0] = globals;
							cresult = (Flowable) (remappingresult.flatmap((InternalFunction) new GenericInternalFunction(this, 24, temp_object_array)));
						}
					}

					break;
				
				// Closure 1 binds its single argument to ElementSymbol. RunQuery then checks that
				// entry against BodyInitializeCompSymbol, which is visible because closure 0's
				// extended environment created this closure.
				case 1: 
					remappingresult = BindSingleHead(args, env, globals);
					if (remappingresult != KStream.theEmptyStream)
						cresult = (Flowable) (RunQuery(env.adjoin((Frame) remappingresult.getHead()), globals));
					break;
				
				// Closure 2 binds its single argument to BodySymbol and returns the rewritten body
				// from RunRuleBody.
				case 2: 
					remappingresult = BindSingleArgument(args, env, globals);
					if (remappingresult != KStream.theEmptyStream)
						cresult = (Flowable) (RunRuleBody(env.adjoin((Frame) remappingresult.getHead()), globals));
					break;
				
				// Closure 0 binds its single argument to BodyInitializeCompSymbol before
				// ExecuteHeadQuery hands closure 1 to the MapSegmentSymbol function.
				case 0: 
					remappingresult = BindSingleRuleArgument(args, env, globals);
					if (remappingresult != KStream.theEmptyStream)
						cresult = (Flowable) (ExecuteHeadQuery(env.adjoin((Frame) remappingresult.getHead()), globals));
					break;
				}
			// remappingresult is the empty stream only when argument binding failed. After a
			// successful bind, cresult keeps the value produced by the branch above.
			if (remappingresult == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.CallXOperatorSymbol)
					cresult = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					cresult = exp;
				else
					throw new UnknownErrorException((exp == null?"Out of the language":exp.ToString()));
			}
			return cresult;
		}
		
		/// <summary>
		/// Accepts exactly one argument: for (b) it returns a fresh frame binding BodySymbol to b.
		/// An empty list, or two or more arguments, gives the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BodySymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The order of steps matters here. The message goes to the WdSymbol function, HashDvSymbol
		/// is defined from the table, and BodyResultSymbol is seeded with the original body, all
		/// before closure 3 is created. Every closure-3 run reads BodyResultSymbol and may reset
		/// it. The value returned is the body after all those rewrites. Each step is forced with
		/// forceAllSolutions so that it completes before the next one starts.
		/// </summary>
		public Flowable RunRuleBody(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.WdSymbol).apply(((Sexp) DefaultValueMessages.InsertingDefaultValueMessage).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.HashDvSymbol, env.lookupVariable(SymbolNames.HashtableToSegmentSymbol).apply(env.lookupVariable(SymbolNames.PossibleDefaultValuesSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.BodyResultSymbol, env.lookupVariable(SymbolNames.BodySymbol))).forceAllSolutions();
			// Closure 3 is created in this env so it can see HashDvSymbol, BodySymbol and
			// BodyResultSymbol. MapSegmentSymbol's function receives the closure and the
			// HashDvSymbol segment as its two arguments.
			env.lookupVariable(SymbolNames.MapSegmentSymbol).apply
				(((Sexp) (new RuleClosure(3, env, globals))).cross(Compound.consFunc, env.lookupVariable(SymbolNames.HashDvSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// Reads BodyResultSymbol after the map has been forced, so the result includes every
			// insertion made by closure 3.
			return env.lookupVariable(SymbolNames.BodyResultSymbol);
		}
		
		/// <summary>
		/// Requires exactly one argument and matches it as a table entry. ExpandListAtom requires a
		/// ListAtom, MatchEachElement matches its first element as a two-argument KeySymbol call,
		/// and label 23 binds the remainder. Example: expanded content ((KeySymbol b p) v) yields
		/// BraceSymbol b, PropSymbol p, and ValueSymbol set to (v) after withEndingAtomToKons.
		/// </summary>
		public Flowable EvalSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
				return ExpandListAtom(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ExpandListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
				return MatchEachElement(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty expanded list has no key element and fails. The state array carries the
		/// remainder, so label 23 binds ValueSymbol in every frame that the key match produces.
		/// </summary>
		public Flowable MatchEachElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An entry holding only the key element leaves nil here, so it fails to match instead of
		/// binding an empty value.
		/// </summary>
		public Flowable MatchTailAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return BindTailAtom(exp.withEndingAtomToKons(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindTailAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.ValueSymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression gives null unless exp is accepted as a KeySymbol call;
		/// otherwise its cdr is that call's argument list.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.KeySymbol);
			if (exp != null)
				return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The KeySymbol call must have exactly two arguments, bound in order to BraceSymbol and
		/// PropSymbol. Calls with one or three arguments fail.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BraceSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.PropSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the PropSymbol value and the ValueSymbol value, each wrapped in a one-element
		/// list, to the WdSymbol function. Both calls are forced so they complete before
		/// DispatchGoal inspects the value.
		/// </summary>
		public Flowable ProcessPairs(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.WdSymbol).apply(env.lookupVariable(SymbolNames.PropSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.WdSymbol).apply(env.lookupVariable(SymbolNames.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return DispatchGoal(env, globals);
		}
		
		/// <summary>
		/// Tries three patterns in order on the head of ValueSymbol. A nil value yields nil and
		/// changes nothing. A zero-argument SpecialCaseToolbarButtonSymbol call rewrites
		/// BodyResultSymbol through ExecuteAndFinish and yields nil. Any other value goes to
		/// ApplyCompoundRule. SkipFrame accepts any expression, so it must stay last.
		/// </summary>
		public Flowable DispatchGoal(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.ValueSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			// RejectNonEmpty succeeds only when the value is exactly Compound.nil.
			matchresult = RejectNonEmpty(expr, PairFrame.nil, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (matchresult.getHead()));
				return Compound.nil;
			}
			else
			{
				// MatchCutFunctor succeeds only for a SpecialCaseToolbarButtonSymbol call with no
				// arguments.
				matchresult = MatchCutFunctor(expr, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
					return ExecuteAndFinish(env.adjoin((Frame) (matchresult.getHead())), globals);
				else
				{
					matchresult = SkipFrame(expr, PairFrame.nil, env, globals);
					if (matchresult != KStream.theEmptyStream)
						return ApplyCompoundRule(env.adjoin((Frame) (matchresult.getHead())), globals);
					else
						return Globals.FALSE;
				}
			}
		}
		
		/// <summary>
		/// First rewrites BodyResultSymbol through ResolveSubgoal, forced so that the rewrite lands
		/// before returning. It then returns the assignment AssignSymbol(DotSymbol(IdSymbol(brace),
		/// prop), IdSymbol(value)), the same shape that BuildGoalSequence inserts into the body.
		/// </summary>
		public Flowable ApplyCompoundRule(Environment env, Globals globals)
		{
			ResolveSubgoal(env, globals).forceAllSolutions();
			return env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Looks for an existing assignment to the same brace inside BodyResultSymbol. The body
		/// must be a SeqSymbol call holding an AssignSymbol element whose target is
		/// DotSymbol(IdSymbol(x), property), where x equals the BraceSymbol value. On a match, the
		/// first solution drives ExecuteRuleSequence. Otherwise PassThroughFrame accepts the body
		/// and it is left as is.
		/// </summary>
		public Flowable ResolveSubgoal(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.BodyResultSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			// getHead takes the first solution. MatchGoalSequence tries split points from the
			// front, so that solution comes from the earliest matching element.
			matchresult = MatchGoalFunctor(expr, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
				return ExecuteRuleSequence(env.adjoin((Frame) (matchresult.getHead())), globals);
			else
			{
				matchresult = PassThroughFrame(expr, PairFrame.nil, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (matchresult.getHead()));
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all branch: returns the frame it was given for any expression.
		/// </summary>
		public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Sends FirstSegmentSymbol, ElementSymbol and SecondSegmentSymbol, in that order, to the
		/// WdSymbol function. It then rebuilds the body as a SeqSymbol call over
		/// BuildGoalSequence's output followed by the element and the second segment. Example: the
		/// body (SeqSymbol s1 s2 E s3), with E the matched assignment, gives a first segment (s1
		/// s2), element E and second segment (s3). The new body holds s1, s2, the new assignment, E
		/// and s3.
		/// </summary>
		public Flowable ExecuteRuleSequence(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.WdSymbol).apply(env.lookupVariable(SymbolNames.FirstSegmentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.WdSymbol).apply(env.lookupVariable(SymbolNames.ElementSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolNames.WdSymbol).apply(env.lookupVariable(SymbolNames.SecondSegmentSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// setVariable, unlike the defineVariable calls in RunRuleBody, updates the
			// BodyResultSymbol binding that RunRuleBody created, which lets later entries and
			// RunRuleBody see the rewrite.
			env.setVariable(SymbolNames.BodyResultSymbol, env.lookupVariable(SymbolNames.SeqSymbol).apply(BuildGoalSequence(env, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.ElementSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SecondSegmentSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals)).forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Builds the statements that come before the matched element. If the leading segment ends
		/// in an UpgradeTodoSymbol call, the new assignment goes just before that call, so the call
		/// stays last. For any other SegmentAtom, the assignment follows the whole segment. A value
		/// that is not a segment is returned unchanged through XSymbol.
		/// </summary>
		public Flowable BuildGoalSequence(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.FirstSegmentSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			// Example: the leading segment (a b (UpgradeTodoSymbol t)) gives StatsSymbol (a b) and
			// TextSymbol (t), and the built segment is a, b, the assignment, then
			// (UpgradeTodoSymbol t).
			matchresult = MatchSegmentValue(expr, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (matchresult.getHead()));
				return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.StatsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.UpgradeTodoSymbol).apply(env.lookupVariable(SymbolNames.TextSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else
			{
				// Reached when the segment does not end in an UpgradeTodoSymbol call, for example
				// when it is empty. An empty leading segment yields only the assignment.
				matchresult = MatchSegmentAtom(expr, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (matchresult.getHead()));
					return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.Stats2Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.ValueSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				else
				{
					// BindResultAtom matches any expression, so this branch passes the value
					// through unchanged.
					matchresult = BindResultAtom(expr, PairFrame.nil, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (matchresult.getHead()));
						return env.lookupVariable(SymbolNames.XSymbol);
					}
					else
						return Globals.FALSE;
				}
			}
		}
		
		public Flowable BindResultAtom(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (Flowable) (expr)));
			return cframe;
		}
		
		/// <summary>
		/// Binds the whole segment, without splitting it, to Stats2Symbol.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentContent(((Compound) ((SegmentAtom) exp).segmentValue()), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentContent(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Stats2Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// First choice in BuildGoalSequence: splits the segment so that its last element can be
		/// checked as an UpgradeTodoSymbol call.
		/// </summary>
		public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchSegmentItems(((Compound) ((SegmentAtom) exp).segmentValue()), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentsInterleaved(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Splits exp into a leading segment bound to StatsSymbol and a rest checked by
		/// MatchLastSegmentItem, trying split points from the front. When the first split matches,
		/// its result is interleaved with promise label 22, which resumes from exp.cdr with
		/// saveframe, the frame before StatsSymbol was bound. Because exactly one element must
		/// remain, only the split before the final element can succeed. For (a b c), that split has
		/// StatsSymbol (a b).
		/// </summary>
		public Flowable MatchSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable matchresult = null;
			// aseg is bound into cframe once and then mutated in place. Moving its end with setEnd
			// widens that same binding as exp advances.
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol, (Flowable) aseg));
			// The comma expression moves exp first and then passes the new position to setEnd, so
			// the segment grows by one element each pass.
			for (; exp != Compound.nil;exp = exp.cdr, aseg.setEnd(exp))
			{
				matchresult = MatchLastSegmentItem(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					object[] temp_object_array = new object[5];
					temp_object_array[0] = exp;
					temp_object_array[1] = iseg;
					temp_object_array[2] = saveframe;
					temp_object_array[3] = env;
					temp_object_array[4] = globals;
					return matchresult.interleave(new GenericPromise(this, 22, temp_object_array));
				}
			}
			// After the loop, exp is nil, for which MatchLastSegmentItem returns the empty stream.
			// When no split matched, the result is therefore no match.
			return MatchLastSegmentItem(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only when exactly one element remains.
		/// </summary>
		public Flowable MatchLastSegmentItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchTailElement(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The final element must be an UpgradeTodoSymbol call; its arguments become the TextSymbol
		/// segment.
		/// </summary>
		public Flowable MatchTailElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.UpgradeTodoSymbol);
			if (exp != null)
				return MatchTailExpression(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchTailExpression(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTailSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.TextSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Requires a SeqSymbol call; its argument list is searched for an assignment to the
		/// entry's brace.
		/// </summary>
		public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqSymbol);
			if (exp != null)
				return MatchGoalArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGoalSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same split scheme as MatchSegmentsInterleaved, but binds FirstSegmentSymbol and
		/// uses promise label 21. MatchGoalRest accepts an element followed by any tail, so every
		/// matching assignment position yields a solution, the earliest first.
		/// </summary>
		public Flowable MatchGoalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable matchresult = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.FirstSegmentSymbol, (Flowable) aseg));
			for (; exp != Compound.nil;exp = exp.cdr, aseg.setEnd(exp))
			{
				matchresult = MatchGoalRest(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					object[] temp_object_array = new object[5];
					temp_object_array[0] = exp;
					temp_object_array[1] = iseg;
					temp_object_array[2] = saveframe;
					temp_object_array[3] = env;
					temp_object_array[4] = globals;
					return matchresult.interleave(new GenericPromise(this, 21, temp_object_array));
				}
			}
			return MatchGoalRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches exp.car as the assignment element, after which label 20 binds all following
		/// elements to SecondSegmentSymbol. Nil has no element and fails, which ends the split loop
		/// without a match.
		/// </summary>
		public Flowable MatchGoalRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchGoalItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 20, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindGoalTail(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindGoalTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.SecondSegmentSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Matches the element's structure first, then binds the whole element to ElementSymbol in
		/// every resulting frame through label 19.
		/// </summary>
		public Flowable MatchGoalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cresult = null;
			cresult = MatchConsFunctor(exp, cframe, env, globals);
			object[] temp_object_array = new object[3];
			temp_object_array[0] = exp;
			temp_object_array[1] = env;
			temp_object_array[2] = globals;
			return cresult.flatmap(new GenericInternalFunction(this, 19, temp_object_array));
		}
		
		public Flowable BindFrameAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.ElementSymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// The element must be an AssignSymbol call with at least one argument. Its first argument,
		/// the target, goes to MatchListFunctor, and label 18 binds the remaining arguments to
		/// RestSymbol.
		/// </summary>
		public Flowable MatchConsFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AssignSymbol);
			if (exp != null)
				return MatchConsArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchConsArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchListFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindConsSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConsList(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConsList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// The target must be a DotSymbol call whose first argument passes MatchNegatedFunctor.
		/// Label 17 then requires exactly one further argument.
		/// </summary>
		public Flowable MatchListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotSymbol);
			if (exp != null)
				return MatchListArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchListArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchNegatedFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 17, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Example: DotSymbol(IdSymbol(x), p) leaves (p) here and binds PropertySymbol to p. A
		/// target with no further argument, or with two, fails.
		/// </summary>
		public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.PropertySymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The object must be an IdSymbol call with exactly one argument. That argument is bound to
		/// BlockBraceSymbol, and CheckMatchResult then requires it to equal the BraceSymbol value.
		/// </summary>
		public Flowable MatchNegatedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdSymbol);
			if (exp != null)
				return MatchNegatedArgument(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchNegatedArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckMatchResult(BindGoalAtom(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Turns an equality proof into a match filter by applying the EqualPredicateSymbol
		/// function in env extended by the candidate frame. An empty proof fails. A single solution
		/// keeps the frame unless that solution is FALSE. A stream of several solutions is
		/// flatmapped through label 16, which keeps the frame once for every non-FALSE solution.
		/// </summary>
		public Flowable CheckMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable isoresults;
				// The candidate frame is adjoined so that ProveGoal can find the BlockBraceSymbol
				// just bound next to the entry's BraceSymbol.
				isoresults = ProveGoal(env.adjoin((Frame) matchresult), globals);
				if (isoresults == KStream.theEmptyStream)
					isoresults = KStream.theEmptyStream;
				else if (isoresults.isSingletonStream())
				{
					if (isoresults != Globals.FALSE)
						isoresults = matchresult;
					else
						isoresults = KStream.theEmptyStream;
				}
				else
				{
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					isoresults = isoresults.flatmap(new GenericInternalFunction(this, 16, temp_object_array));
				}
				return isoresults;
			}
		}
		
		/// <summary>
		/// Compares the BlockBraceSymbol value with the BraceSymbol value through
		/// EqualPredicateSymbol's function.
		/// </summary>
		public Flowable ProveGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.EqualPredicateSymbol).apply(env.lookupVariable(SymbolNames.BlockBraceSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindGoalAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.BlockBraceSymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// Catch-all branch: returns the frame it was given for any expression, so it must be the
		/// last branch DispatchGoal tries.
		/// </summary>
		public Flowable SkipFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Forces the rewrite and returns nil, so this case changes BodyResultSymbol without
		/// producing a statement of its own.
		/// </summary>
		public Flowable ExecuteAndFinish(Environment env, Globals globals)
		{
			ResolveRuleHead(env, globals).forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Runs the same search as ResolveSubgoal through the parallel MatchHead and MatchBody
		/// matchers. On a match, ApplyRuleConsequence inserts an assignment whose right-hand side
		/// is the brace value itself. Otherwise SkipMatchResult leaves the body unchanged.
		/// </summary>
		public Flowable ResolveRuleHead(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.BodyResultSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			matchresult = MatchHeadFunctor(expr, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
				return ApplyRuleConsequence(env.adjoin((Frame) (matchresult.getHead())), globals);
			else
			{
				matchresult = SkipMatchResult(expr, PairFrame.nil, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (matchresult.getHead()));
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		
		public Flowable SkipMatchResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Rebuilds BodyResultSymbol like ExecuteRuleSequence but sends nothing to the WdSymbol
		/// function beforehand.
		/// </summary>
		public Flowable ApplyRuleConsequence(Environment env, Globals globals)
		{
			env.setVariable(SymbolNames.BodyResultSymbol, env.lookupVariable(SymbolNames.SeqSymbol).apply(BuildRuleConsequence(env, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.ElementSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SecondSegmentSymbol).cross(Compound.appendFunc, Compound.nil))), null, globals)).forceAllSolutions();
			return Compound.nil;
		}
		
		/// <summary>
		/// Mirrors BuildGoalSequence, with the same three branches in the same order. Only the
		/// built assignment differs: AssignSymbol(DotSymbol(IdSymbol(brace), prop), brace), whose
		/// right-hand side is the BraceSymbol value rather than IdSymbol(ValueSymbol value).
		/// </summary>
		public Flowable BuildRuleConsequence(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.FirstSegmentSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			matchresult = MatchResultAtomSegment(expr, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (matchresult.getHead()));
				return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.StatsSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.UpgradeTodoSymbol).apply(env.lookupVariable(SymbolNames.TextSymbol).cross(Compound.appendFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else
			{
				matchresult = MatchResultSegment(expr, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (matchresult.getHead()));
					return env.lookupVariable(SymbolNames.SegmentSymbol).apply(env.lookupVariable(SymbolNames.Stats2Symbol).cross(Compound.appendFunc, env.lookupVariable(SymbolNames.AssignSymbol).apply(env.lookupVariable(SymbolNames.DotSymbol).apply(env.lookupVariable(SymbolNames.IdSymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PropSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				}
				else
				{
					// BindResultOnly matches any expression, so a value that is not a segment is
					// returned unchanged.
					matchresult = BindResultOnly(expr, PairFrame.nil, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (matchresult.getHead()));
						return env.lookupVariable(SymbolNames.XSymbol);
					}
					else
						return Globals.FALSE;
				}
			}
		}
		
		public Flowable BindResultOnly(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.XSymbol, (Flowable) (expr)));
			return cframe;
		}
		
		/// <summary>
		/// Second choice: binds the whole segment to Stats2Symbol, so the assignment ends up after
		/// all of it.
		/// </summary>
		public Flowable MatchResultSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchResultSegments(((Compound) ((SegmentAtom) exp).segmentValue()), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchResultSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindResultSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindResultSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.Stats2Symbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// First choice: requires the segment to end in an UpgradeTodoSymbol call, so that the
		/// assignment can go before that call.
		/// </summary>
		public Flowable MatchResultAtomSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
				return MatchResultSegmentList(((Compound) ((SegmentAtom) exp).segmentValue()), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchResultSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchResultGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the MatchSegmentsInterleaved split scheme with StatsSymbol and promise label 15.
		/// Only the split before the final element can succeed.
		/// </summary>
		public Flowable MatchResultGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable matchresult = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.StatsSymbol, (Flowable) aseg));
			for (; exp != Compound.nil;exp = exp.cdr, aseg.setEnd(exp))
			{
				matchresult = MatchResultSingle(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					object[] temp_object_array = new object[5];
					temp_object_array[0] = exp;
					temp_object_array[1] = iseg;
					temp_object_array[2] = saveframe;
					temp_object_array[3] = env;
					temp_object_array[4] = globals;
					return matchresult.interleave(new GenericPromise(this, 15, temp_object_array));
				}
			}
			return MatchResultSingle(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Exactly one element must remain after the split.
		/// </summary>
		public Flowable MatchResultSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchResultFunctor(exp.car, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// That final element must be an UpgradeTodoSymbol call; its arguments are bound to
		/// TextSymbol.
		/// </summary>
		public Flowable MatchResultFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.UpgradeTodoSymbol);
			if (exp != null)
				return MatchResultArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchResultArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindResultSegmentAtom(exp, exp, cframe, env, globals);
		}

		public Flowable BindResultSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.TextSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Requires a SeqSymbol call and searches its argument list with MatchHeadGoals.
		/// </summary>
		public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SeqSymbol);
			if (exp != null)
				return MatchHeadArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchHeadArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadGoals(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the split scheme with FirstSegmentSymbol and promise label 14. Every position
		/// holding a matching assignment is a solution, the earliest first.
		/// </summary>
		public Flowable MatchHeadGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable matchresult = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.FirstSegmentSymbol, (Flowable) aseg));
			for (; exp != Compound.nil;exp = exp.cdr, aseg.setEnd(exp))
			{
				matchresult = MatchHeadGoal(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					object[] temp_object_array = new object[5];
					temp_object_array[0] = exp;
					temp_object_array[1] = iseg;
					temp_object_array[2] = saveframe;
					temp_object_array[3] = env;
					temp_object_array[4] = globals;
					return matchresult.interleave(new GenericPromise(this, 14, temp_object_array));
				}
			}
			return MatchHeadGoal(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches one element via MatchHeadFirst, then label 13 binds every later element to
		/// SecondSegmentSymbol. Nil fails.
		/// </summary>
		public Flowable MatchHeadGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchHeadFirst(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindHeadSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindHeadGoals(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindHeadGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.SecondSegmentSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// Matches the element's structure, then label 12 binds the whole element to ElementSymbol.
		/// </summary>
		public Flowable MatchHeadFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable cresult = null;
			cresult = MatchBodyFunctor(exp, cframe, env, globals);
			object[] temp_object_array = new object[3];
			temp_object_array[0] = exp;
			temp_object_array[1] = env;
			temp_object_array[2] = globals;
			return cresult.flatmap(new GenericInternalFunction(this, 12, temp_object_array));
		}
		
		public Flowable BindHeadAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.ElementSymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// The element must be an AssignSymbol call. Its target goes to MatchBodyList, and label 11
		/// binds the other arguments to RestSymbol.
		/// </summary>
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AssignSymbol);
			if (exp != null)
				return MatchBodyArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchBodyList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindBodyGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindBodySegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// The target must be a DotSymbol call whose first argument passes MatchBodyNegation. Label
		/// 10 then binds the single remaining argument.
		/// </summary>
		public Flowable MatchBodyList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotSymbol);
			if (exp != null)
				return MatchBodyRest(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchBodyNegation(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument may remain, and it becomes PropertySymbol; zero or two arguments
		/// fail.
		/// </summary>
		public Flowable BindBodyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.PropertySymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires an IdSymbol call with exactly one argument. ResolveBodyMatch compares that
		/// argument, bound as BlockBraceSymbol, with BraceSymbol.
		/// </summary>
		public Flowable MatchBodyNegation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdSymbol);
			if (exp != null)
				return MatchBodyNegatedArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchBodyNegatedArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return ResolveBodyMatch( BindBodyAtom(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same proof filter as CheckMatchResult, with label 9 for proof streams that have
		/// several solutions.
		/// </summary>
		public Flowable ResolveBodyMatch(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable results;
				{
					results = ProveBodyPattern(env.adjoin((Frame) matchresult), globals);
					if (results == KStream.theEmptyStream)
						results = KStream.theEmptyStream;
					else if (results.isSingletonStream())
					{
						if (results != Globals.FALSE)
							results = matchresult;
						else
							results = KStream.theEmptyStream;
					}
					else
					{
						object[] temp_object_array = new object[1];
						temp_object_array[0] = matchresult;
						results = results.flatmap(new GenericInternalFunction(this, 9, temp_object_array));
					}
				}
				return results;
			}
		}
		
		/// <summary>
		/// Compares BlockBraceSymbol with BraceSymbol through EqualPredicateSymbol's function.
		/// </summary>
		public Flowable ProveBodyPattern(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.EqualPredicateSymbol).apply(env.lookupVariable(SymbolNames.BlockBraceSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindBodyAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.BlockBraceSymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// Matches a SpecialCaseToolbarButtonSymbol call. ConfirmEmptyTail then rejects it if it
		/// carries any argument.
		/// </summary>
		public Flowable MatchCutFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.SpecialCaseToolbarButtonSymbol);
			if (exp != null)
				return ConfirmEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ConfirmEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp == Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for Compound.nil; every other expression fails.
		/// </summary>
		public Flowable RejectNonEmpty(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			
			if (expr != Compound.nil)
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it to BodyInitializeCompSymbol. Other argument
		/// counts give the empty stream.
		/// </summary>
		public Flowable BindSingleRuleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BodyInitializeCompSymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Defines SegmentPossibleDefaultValuesSymbol from the PossibleDefaultValuesSymbol table
		/// before creating closure 1 in this env, so closure 1 sees that binding and
		/// BodyInitializeCompSymbol. The MapSegmentSymbol call's result is returned without
		/// forceAllSolutions.
		/// </summary>
		public Flowable ExecuteHeadQuery(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.SegmentPossibleDefaultValuesSymbol, env.lookupVariable(SymbolNames.HashtableToSegmentSymbol).apply(env.lookupVariable(SymbolNames.PossibleDefaultValuesSymbol).cross(Compound.consFunc, Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolNames.MapSegmentSymbol).apply
				(((Sexp) (new RuleClosure(1, env, globals))).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SegmentPossibleDefaultValuesSymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Accepts exactly one argument, the table entry, and binds it to ElementSymbol.
		/// </summary>
		public Flowable BindSingleHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.ElementSymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable RunQuery(Environment env, Globals globals)
		{
			return RunGoalSequence(env, globals);
		}
		
		/// <summary>
		/// The entry under ElementSymbol must be a ListAtom whose first element is a two-argument
		/// KeySymbol call. Those arguments bind BraceSymbol and TypeSetFuncSymbol, and the rest
		/// binds TypeValueSymbol. An entry of any other shape falls to SkipGoalFrame and yields
		/// nil.
		/// </summary>
		public Flowable RunGoalSequence(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.ElementSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;
			// getHead takes the single frame that MatchDisjunctionItems builds for the entry.
			matchresult = MatchDisjunctionListAtom(expr, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (matchresult.getHead()));
				return ResolveConjunction(env, globals);
			}
			else
			{
				matchresult = SkipGoalFrame(expr, PairFrame.nil, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (matchresult.getHead()));
					return Compound.nil;
				}
				else
					return Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Catch-all branch for entries of any other shape.
		/// </summary>
		public Flowable SkipGoalFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Searches the initialization body for a use of the entry's TypeSetFuncSymbol value, first
		/// as the target of a CallSymbol element, then as the target of an AssignSymbol element. On
		/// either match, the PutHashSymbol function receives the KeySymbol call built from (brace,
		/// TypeSetFunc value), the PossibleDefaultValuesSymbol table and nil. When neither matches,
		/// nil is returned and nothing is stored.
		/// </summary>
		public Flowable ResolveConjunction(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(SymbolNames.BodyInitializeCompSymbol).getHead();
			Flowable matchresult;
			Frame cframe = PairFrame.nil;

			// MatchConjunctionSexp hands the body to the MatchDisjunction chain, which looks for a
			// CallSymbol element.
			matchresult = MatchConjunctionSexp(expr, cframe, env, globals);
			if (matchresult != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) (matchresult.getHead()));
				// The third argument is built by consing Compound.nil onto the empty list, so nil
				// arrives as the value argument.
				return env.lookupVariable(SymbolNames.PutHashSymbol).apply(env.lookupVariable(SymbolNames.KeySymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TypeSetFuncSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PossibleDefaultValuesSymbol).cross(Compound.consFunc, ((Sexp) Compound.nil).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else
			{
				// Reached only if no CallSymbol element matched; runs the same search with an
				// AssignSymbol element.
				matchresult = MatchConjunctionGoals(expr, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) (matchresult.getHead()));
					return env.lookupVariable(SymbolNames.PutHashSymbol).apply(env.lookupVariable(SymbolNames.KeySymbol).apply(env.lookupVariable(SymbolNames.BraceSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.TypeSetFuncSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PossibleDefaultValuesSymbol).cross(Compound.consFunc, ((Sexp) Compound.nil).cross(Compound.consFunc, Compound.nil))), null, globals);
				}
				else
				{
					// SkipConjunct accepts any body, so the entry is left unchanged.
					matchresult = SkipConjunct(expr, PairFrame.nil, env, globals);
					if (matchresult != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) (matchresult.getHead()));
						return Compound.nil;
					}
					else
						return Globals.FALSE;
				}
			}
		}
		
		public Flowable SkipConjunct(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression gives null for an expression it rejects. Otherwise the full list,
		/// including its first element, is searched.
		/// </summary>
		public Flowable MatchConjunctionGoals(Sexp sexp, Frame cframe, Environment env, Globals globals)
		{
			sexp = WfeHelper.wfeCheckExpression(sexp);
			if (sexp != null)
			{
				Compound exp1 = (Compound) sexp;
				return MatchConjunctionList(exp1, exp1, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the split scheme with FirstSegmentSymbol and promise label 8. Any position holding
		/// a matching AssignSymbol element is a solution.
		/// </summary>
		public Flowable MatchConjunctionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable matchresult = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.FirstSegmentSymbol, (Flowable) aseg));
			for (; exp != Compound.nil;exp = exp.cdr, aseg.setEnd(exp))
			{
				matchresult = MatchConjunctionRest(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					object[] temp_object_array = new object[5];
					temp_object_array[0] = exp;
					temp_object_array[1] = iseg;
					temp_object_array[2] = saveframe;
					temp_object_array[3] = env;
					temp_object_array[4] = globals;
					return matchresult.interleave(new GenericPromise(this, 8, temp_object_array));
				}
			}
			return MatchConjunctionRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches exp.car as the AssignSymbol element, then label 7 binds the following elements
		/// to SecondSegmentSymbol. Nil fails.
		/// </summary>
		public Flowable MatchConjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchConjunctionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindConjunctionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConjunctionAtom(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConjunctionAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.SecondSegmentSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}

		/// <summary>
		/// The element must be an AssignSymbol call with at least one argument. Its target is
		/// checked by MatchConjunctionListFunctor, and label 6 binds the remaining arguments to
		/// RestSymbol.
		/// </summary>
		public Flowable MatchConjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AssignSymbol);
			if (exp != null)
				return MatchConjunctionArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		public Flowable MatchConjunctionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchConjunctionListFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindConjunctionSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindConjunctionList(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindConjunctionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.RestSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// The target must be a DotSymbol call, whose arguments are checked by
		/// MatchConjunctionPair.
		/// </summary>
		public Flowable MatchConjunctionListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotSymbol);
			if (exp != null)
				return MatchConjunctionPair(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The DotSymbol call needs exactly two arguments. The first is bound to
		/// InstanceInBodySymbol. The second is bound to SetFuncInBodySymbol and must equal the
		/// TypeSetFuncSymbol value. Example: DotSymbol(obj, f) matches when f equals that value,
		/// while DotSymbol(obj) and DotSymbol(obj, f, g) fail.
		/// </summary>
		public Flowable MatchConjunctionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.InstanceInBodySymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// After the first argument is consumed, exactly one argument must remain.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckConjunctionResult( BindConjunctionGoal(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same proof filter as CheckMatchResult, with label 5 for proof streams that have
		/// several solutions.
		/// </summary>
		public Flowable CheckConjunctionResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable results;
				{
					results = ProveConjunction(env.adjoin((Frame) matchresult), globals);
					if (results == KStream.theEmptyStream)
						results = KStream.theEmptyStream;
					else if (results.isSingletonStream())
					{
						if (results != Globals.FALSE)
							results = matchresult;
						else
							results = KStream.theEmptyStream;
					}
					else
					{
						object[] temp_object_array = new object[1];
						temp_object_array[0] = matchresult;
						results = results.flatmap(new GenericInternalFunction(this, 5, temp_object_array));
					}
				}
				return results;
			}
		}
		
		/// <summary>
		/// Compares the entry's TypeSetFuncSymbol value with SetFuncInBodySymbol through
		/// EqualPredicateSymbol's function.
		/// </summary>
		public Flowable ProveConjunction(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.EqualPredicateSymbol).apply(env.lookupVariable(SymbolNames.TypeSetFuncSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SetFuncInBodySymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindConjunctionGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.SetFuncInBodySymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression gives null for an expression it rejects. Otherwise the full list is
		/// searched for a CallSymbol element.
		/// </summary>
		public Flowable MatchConjunctionSexp(Sexp sexp, Frame cframe, Environment env, Globals globals)
		{
			sexp = WfeHelper.wfeCheckExpression(sexp);
			if (sexp != null)
			{
				Compound exp = (Compound) sexp;
				return MatchDisjunctionGoals(exp, exp, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the split scheme with FirstSegmentSymbol and promise label 4. Any position holding
		/// a matching CallSymbol element is a solution.
		/// </summary>
		public Flowable MatchDisjunctionGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame saveframe = cframe;
			Flowable matchresult = null;
			SegmentAtom aseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.FirstSegmentSymbol, (Flowable) aseg));
			for (; exp != Compound.nil;exp = exp.cdr, aseg.setEnd(exp))
			{
				matchresult = MatchDisjunctionRest(exp, cframe, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					object[] temp_object_array = new object[5];
					temp_object_array[0] = exp;
					temp_object_array[1] = iseg;
					temp_object_array[2] = saveframe;
					temp_object_array[3] = env;
					temp_object_array[4] = globals;
					return matchresult.interleave(new GenericPromise(this, 4, temp_object_array));
				}
			}
			return MatchDisjunctionRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches exp.car as the CallSymbol element, then label 3 binds the following elements to
		/// SecondSegmentSymbol. Nil fails.
		/// </summary>
		public Flowable MatchDisjunctionRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchDisjunctionFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindDisjunctionSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjunctionList(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDisjunctionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.SecondSegmentSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}

		/// <summary>
		/// The element must be a CallSymbol call, whose argument list goes to
		/// MatchDisjunctionArguments.
		/// </summary>
		public Flowable MatchDisjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallSymbol);
			if (exp != null)
				return MatchDisjunctionArguments(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// The call needs at least one argument. The first is checked as a DotSymbol target, and
		/// label 2 binds the remaining arguments to InitSymbol.
		/// </summary>
		public Flowable MatchDisjunctionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchDisjunctionListFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindDisjunctionSegmentAtom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindDisjunctionSegmentList(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDisjunctionSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolNames.InitSymbol, (Flowable) (new SegmentAtom(exp, Compound.nil))));
		}
		
		/// <summary>
		/// The first argument of the CallSymbol call must be a DotSymbol call.
		/// </summary>
		public Flowable MatchDisjunctionListFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotSymbol);
			if (exp != null)
				return MatchDisjunctionPair(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument rule as MatchConjunctionPair: InstanceInBodySymbol, then
		/// SetFuncInBodySymbol, which must equal TypeSetFuncSymbol.
		/// </summary>
		public Flowable MatchDisjunctionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.InstanceInBodySymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return CheckDisjunctionResult(BindDisjunctionGoal(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same proof filter as CheckMatchResult, with label 1 for proof streams that have
		/// several solutions.
		/// </summary>
		public Flowable CheckDisjunctionResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable results;
				{
					results = ProveDisjunction(env.adjoin((Frame) matchresult), globals);
					if (results == KStream.theEmptyStream)
						results = KStream.theEmptyStream;
					else if (results.isSingletonStream())
					{
						if (results != Globals.FALSE)
							results = matchresult;
						else
							results = KStream.theEmptyStream;
					}
					else
					{
						object[] temp_object_array = new object[1];
						temp_object_array[0] = matchresult;
						results = results.flatmap(new GenericInternalFunction(this, 1, temp_object_array));
					}
				}
				return results;
			}
		}
		
		/// <summary>
		/// Compares TypeSetFuncSymbol with SetFuncInBodySymbol through EqualPredicateSymbol's
		/// function.
		/// </summary>
		public Flowable ProveDisjunction(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.EqualPredicateSymbol).apply(env.lookupVariable(SymbolNames.TypeSetFuncSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolNames.SetFuncInBodySymbol).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		public Flowable BindDisjunctionGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.SetFuncInBodySymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// Only a ListAtom entry is matched, through its expanded content; any other value fails.
		/// </summary>
		public Flowable MatchDisjunctionListAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is ListAtom)
				return MatchDisjunctionItems(((ListAtom) exp).getExpandedListContent(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first element as a KeySymbol call, then label 0 binds the remainder to
		/// TypeValueSymbol. An empty list fails.
		/// </summary>
		public Flowable MatchDisjunctionItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp != Compound.nil)
			{
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return MatchDisjunctionHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, temp_object_array));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An entry holding only the key element leaves nil here and fails.
		/// </summary>
		public Flowable MatchDisjunctionTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return BindDisjunctionTail(exp.withEndingAtomToKons(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindDisjunctionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolNames.TypeValueSymbol, (Flowable) (exp)));
			return cframe;
		}
		
		/// <summary>
		/// The first element must be a KeySymbol call; its argument list goes to
		/// BindDisjunctionPair.
		/// </summary>
		public Flowable MatchDisjunctionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.KeySymbol);
			if (exp != null)
				return BindDisjunctionPair(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The KeySymbol call needs exactly two arguments: the first binds BraceSymbol and the
		/// second binds TypeSetFuncSymbol.
		/// </summary>
		public Flowable BindDisjunctionPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolNames.BraceSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				// ResolveConjunction later compares this TypeSetFuncSymbol value with the
				// DotSymbol arguments it finds in the body.
				cframe = cframe.addBinding(new Binding(SymbolNames.TypeSetFuncSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
