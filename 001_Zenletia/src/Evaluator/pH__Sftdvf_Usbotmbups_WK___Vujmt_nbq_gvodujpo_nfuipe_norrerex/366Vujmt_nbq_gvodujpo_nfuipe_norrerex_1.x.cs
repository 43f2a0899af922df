/*
 * Rewrites method declarations held as s-expressions. A RuleClosure, chosen by its id, matches the
 * argument list it is applied to, binds pattern variables into a frame, and runs the paired action
 * in the environment adjoined with that frame. Ids 1 and 5 read the current method's parameter
 * list and map ids 2 and 6 over it, so that ids 4 and 8 append each parameter's complete type name
 * to OriginalParamTypes. An Epair of types, parameters and body is then matched against fixed type
 * patterns, and generated statements are appended to the body's Seq. Id 0 records the current
 * method's name. Multi-step matches continue through flatmap with GenericInternalFunction, which
 * calls back into call with a label and a state array, and KStream.theEmptyStream, compared by
 * reference, marks every failed match.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using cons = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_nbq_gvodujpo_nfuipe_norrerex
{
	using StringAtoms = Zenletia.Evaluator.MapFunctionMethod.StringAtoms;
	using SymbolAtoms = Zenletia.Evaluator.MapFunctionMethod.SymbolAtoms;
	/// <summary>
	/// One class serves as every match/action pair. The closure id fixed at construction selects
	/// the pair used by apply, while call is a separate entry point keyed by a continuation label.
	/// Each instance keeps the environment passed to the ClosureAtom base, and every action runs in
	/// that environment adjoined with the frame its match produced.
	/// </summary>
	public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Read only by apply's switch. Ids 0 to 8 have a case there, and any other id leaves both
		/// the match result and the result null.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// The environment goes to the base class and becomes the env field that apply and call
		/// adjoin match frames to. Closures made inside RunPrimaryRules, EvaluateRules,
		/// RunTailRules and RunFunctorRules capture the environment current at that point, so the
		/// variables defined there are visible to them.
		/// </summary>
		public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Continuation entry point for the GenericInternalFunction objects built in this class.
		/// The label picks the next step, state carries what that step needs, and arg is the
		/// element flatmap delivers. Labels 0 and 4 get state {globals}. Labels 1, 2, 3, 5, 6 and 7
		/// get state {remaining list, environment, globals}, and their arg is the frame built so
		/// far. A label with no case returns null.
		/// </summary>
		override public Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				
				// Continuation of apply's case 4 when it is invoked with CallXOperatorSymbol.
				case 0: 
					// Like apply's direct path, this takes the head of the delivered value as the
					// match frame. The adjoined environment passes through the static
					// InternalFunction.addjoinresult before UpdateFunctorStore receives it.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = UpdateFunctorStore(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// From MatchQueryBody: the frame already holds Type and Name, and state[0] is the
				// Epair's third argument, which must be a single Seq form.
				case 1: 
					result = MatchQueryUnary((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// From MatchConditionSequence: state[0] is the rest of the parameter segment,
				// which must hold exactly one more $param pair.
				case 2: 
					result = MatchFactUnary((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// From MatchConditionBody: state[0] is the Epair's third argument, matched as a
				// single Seq form. The frame arriving here already carries Type, Name, Type2 and
				// SecondName.
				case 3: 
					result = MatchFactSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Continuation of apply's case 8 under CallXOperatorSymbol. It mirrors label 0 but
				// ends in UpdateRuleStore.
				case 4: 
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
					result = UpdateRuleStore(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				
				// From MatchSequenceBody: state[0] is the Epair's third argument, and it must be a
				// single Seq form.
				case 5: 
					result = MatchSequenceUnary((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// From MatchRemainingPattern: state[0] is the rest of the parameter segment, and
				// it must be exactly one $param pair, bound as Type2 and SecondName.
				case 6: 
					result = MatchUnaryPattern((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// From MatchSegmentSequence: state[0] is the Epair's third argument, matched as a
				// single Seq form.
				case 7: 
					result = MatchSingleForm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
			}
			// A failed match arrives here as KStream.theEmptyStream and is passed on unchanged, so
			// flatmap adds nothing for that element.
			return result;
		}
		
		/// <summary>
		/// Runs the match half selected by closureid against args. If the match gives anything
		/// other than the empty stream, the action half runs in env adjoined with the head of the
		/// match result. The exp argument is never evaluated. It only decides what happens on
		/// failure, and whether ids 4 and 8 update the store directly or through flatmap.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(cons args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			
			// Each case calls one matcher and then one action. The cases follow no numeric order,
			// so a new case is found by its id and not by its position.
			switch (closureid)
			{
				// Accepts a one-element list holding ($param type name). Under CallXOperatorSymbol
				// the store update is deferred into fl1.flatmap through label 4. Otherwise
				// UpdateRuleStore runs at once on the adjoined environment.
				case 8: 
					fl1 = MatchSingleRule(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolAtoms.CallXOperatorSymbol)
							result = UpdateRuleStore(env.adjoin((Frame) fl1.getHead()), globals);
						else
						{
							// Only globals is needed, because call's label 4 reads the frame from
							// the delivered value and the environment from the closure's own env
							// field.
							object[] state = new object[]{globals};
							result = fl1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, state));
						}
					
					break;
				
				// Matches any one-element list without binding anything, and the action yields
				// Compound.nil. This is the fallback partner of id 8 in RunTailRules.
				case 7: 
					fl1 = MatchEmptyRule(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EmptyRuleResult(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
				// Binds the single argument as ParamKeyword and hands it to RunTailRules, which
				// tries ids 7 and 8 on it. EvaluateRules maps this id over the parameters.
				case 6: 
					fl1 = MatchLoneBinding(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ApplyTailRules(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
				// Same shape as case 8, but it ends in UpdateFunctorStore and defers through label
				// 0. It is created by RunFunctorRules.
				case 4: 
					fl1 = MatchFunctorVariable(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						if (exp != SymbolAtoms.CallXOperatorSymbol)
							result = UpdateFunctorStore(env.adjoin((Frame) fl1.getHead()), globals);
						else
						{
							// Only globals is needed; see the note on case 8's state array.
							object[] state = new object[]{globals};
							result = fl1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, state));
						}
					
					break;
				
				// Accepts any one-element list and yields Compound.nil. It is paired with id 4 in
				// RunFunctorRules.
				case 3: 
					fl1 = MatchEmptyFunctor(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EmptyFunctorResult(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
				// Binds the single argument as ParamKeyword for RunFunctorRules. RunPrimaryRules
				// maps this id over the parameter list.
				case 2: 
					fl1 = MatchSingleVariable(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = ApplyFunctorRules(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
				// Binds the single argument as Body, then runs EvaluateRules, which handles the
				// JavaUrlType patterns in ApplyRuleCases.
				case 5: 
					fl1 = MatchUnaryForm(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = EvaluateRules(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
				// Binds the single argument as Body, then runs RunPrimaryRules, which handles the
				// JavaDimensionType and IntKeyword patterns in EvaluateDefinitions.
				case 1: 
					fl1 = MatchSingleBinding(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = RunPrimaryRules(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
				// Binds the single argument as Body. RegisterQuery then records the current
				// method's name and returns Body unchanged.
				case 0: 
					fl1 = MatchSingleAlternative(args, env, globals);
					if (fl1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = RegisterQuery(env.adjoin((Frame) fl1.getHead()), globals);
					break;
				
			}
			// Failure handling applies only when fl1 is the empty stream. Under
			// CallXOperatorSymbol the failure becomes the empty stream, so the caller sees no
			// match. A SymbolAtom exp is returned as the result. Any other exp raises
			// UnknownErrorException, whose message is exp's text, or "Out of the language" when
			// exp is null.
			if (fl1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				// exp returned by xfunctor is usually an argument
				if (exp == SymbolAtoms.CallXOperatorSymbol)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			
			// After a successful match this is the action's result. It is null only for an id
			// without a case.
			return result;
		}
		
		/// <summary>
		/// Appends the complete name of the bound Type to OriginalParamTypes. MUtils.theexecuting
		/// runs a GetCompleteName call with no arguments against Type's value. The result is
		/// wrapped as a one-element list, joined to the current OriginalParamTypes with
		/// Compound.appendFunc, and passed to Segment, and setVariable stores what Segment returns.
		/// The method reads and writes OriginalParamTypes, so that variable must be defined before
		/// this runs, as RunPrimaryRules does before mapping.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateFunctorStore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Evaluation runs from the inside out: first the name lookup, then the append, then
			// Segment, and finally setVariable on the same symbol that was read.
			return env.setVariable(SymbolAtoms.OriginalParamTypesSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.OriginalParamTypesSymbol).cross(Compound.appendFunc, MUtils.theexecuting(new Compound(SymbolAtoms.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.TypeSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Same body as UpdateFunctorStore. It is reached from id 8 and label 4, so EvaluateRules
		/// collects type names the same way RunPrimaryRules does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateRuleStore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.setVariable(SymbolAtoms.OriginalParamTypesSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.OriginalParamTypesSymbol).cross(Compound.appendFunc, MUtils.theexecuting(new Compound(SymbolAtoms.GetCompleteNameSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.TypeSymbol)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals));
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element. Nil and longer lists give the empty
		/// stream. The element must be ($param type name), matched from an empty PairFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			// A true result means the list has exactly one element.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchRuleFunctor(exp.car, pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a DollarParam form. Otherwise its
		/// result is treated as a Compound whose cdr is the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The reassignment replaces exp with the checked form, so the cdr below is taken from
			// that form.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindRuleArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two arguments and binds them in order to Type and Name. For ($param T
		/// x), Type = T and Name = x. One or three arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length test comes before any car or cdr, so a short list is never walked past
			// its end.
			if (exp.Length() == 2)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any one-element list and binds nothing, so it succeeds whenever
		/// MatchSingleRule's length test does, whatever the element is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return pframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The environment is ignored; this rule always yields Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Applies the two rule closures, 7 and 8, to the current ParamKeyword value through
		/// applyCallXFunctor. Both closures are bound to InternalMatchCase1086Symbol in a fresh
		/// child environment, id 7 first and then id 8. How the two bindings combine is up to
		/// defineVariable and applyCallXFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTailRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The child environment keeps these definitions out of the caller's environment. Each
			// closure also captures this child, so its actions run from here.
			env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
			env.defineVariable(SymbolAtoms.InternalMatchCase1086Symbol, new RuleClosure(7, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.InternalMatchCase1086Symbol, new RuleClosure(8, env, globals)).forceAllSolutions();
			// ParamKeyword is wrapped as a one-element argument list, which is the shape that
			// MatchEmptyRule and MatchSingleRule test for.
			return env.lookupVariable(SymbolAtoms.ParamKeywordSymbol).cross(Compound.consFunc, Compound.nil).applyCallXFunctor(env.lookupVariable(SymbolAtoms.InternalMatchCase1086Symbol), globals);
		}
		
		/// <summary>
		/// Finds the parameter list of the method bound to CurrentMethod. A six-argument MethodDecl
		/// yields its Params segment through EvaluateSubsequence. Otherwise MatchNoRule is tried
		/// and the result is Compound.nil. Globals.FALSE is reached only if that second matcher
		/// also returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of CurrentMethod's value is examined.
			Sexp cexpr = env.lookupVariable(SymbolAtoms.CurrentMethodSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			// Each branch starts from an empty PairFrame, so bindings from a failed branch never
			// leak into the next one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			//--- 1th. if --
			if ((fl1 = MatchMethodDecl(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Rebinding env changes only this method's local; the caller's environment is not
				// affected.
				env = env.adjoin((Frame) fl1.getHead());
				return EvaluateSubsequence(env, globals);
			}
			//--- 2th. if elseif --
			else if ((fl1 = MatchNoRule(cexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// The frame from MatchNoRule is adjoined, but the branch then returns nil without
				// reading it.
				env = env.adjoin((Frame) fl1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Returns the frame it is given whatever expr is, so it serves as the catch-all branch of
		/// EvaluateSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Reads ParamListKeyword, which BindSixArgs bound to the declaration's fourth argument,
		/// and returns the Params value bound from a ParamList form. A value of another shape gives
		/// Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSubsequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ParamListKeyword exists only when EvaluateSequence has adjoined BindSixArgs' frame,
			// so this method must run after that match.
			Sexp cexpr = env.lookupVariable(SymbolAtoms.ParamListKeywordSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			//--- 1th. if --
			if ((fl1 = MatchSubruleFunctor(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.ParamsSymbol);
			}
			//--- 2th. if elseif --
			else if ((fl1 = MatchNoSubrule(cexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all like MatchNoRule: it returns the given frame for any expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoSubrule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Matches a ParamList form and passes its whole argument list on, whatever its length,
		/// including nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubruleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListSymbol)) != null)
				return MatchSubruleBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the same list as both the segment to bind and the segment start; BindSubrule uses
		/// only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubruleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSubrule(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Never fails. It binds Params to a SegmentAtom built from the list and Compound.nil, so
		/// an empty parameter list still yields a binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSubrule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Matches a MethodDecl form whose arguments go to BindSixArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMethodDecl(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.MethodDeclSymbol)) != null)
				return BindSixArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly six arguments and binds them in order as Modifiers, ReturnType, Name,
		/// ParamListKeyword, Throws and Body. Only ParamListKeyword is read by the code that
		/// follows, in EvaluateSubsequence. Any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Checking the length first means a declaration with five or seven parts fails cleanly
			// instead of binding a wrong slot.
			if (exp.Length() == 6)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ModifiersSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ReturnTypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamListKeywordSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ThrowsSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BodySymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the only element of a one-element list as Body. This match is what lets id 1 run
		/// RunPrimaryRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pframe = pframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BodySymbol, exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Action of id 1. It defines OriginalParams and OriginalParamTypes as Segment applied to
		/// an empty list, then fills OriginalParams with the current method's parameters. Next it
		/// maps closure id 2 over those parameters, so that each ($param type name) appends its
		/// complete type name to OriginalParamTypes. Finally it matches the resulting Epair in
		/// EvaluateDefinitions. The steps must keep this order: the map reads OriginalParams and
		/// updates OriginalParamTypes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPrimaryRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Both variables are defined on this environment before any closure reads them. Each
			// result is forced and dropped because only the definition matters.
			env.defineVariable(SymbolAtoms.OriginalParamsSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.OriginalParamTypesSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			// EvaluateCaseRules gives the Params segment of a MethodDecl, or nil when the current
			// method has another shape.
			env.setVariable(SymbolAtoms.OriginalParamsSymbol, EvaluateCaseRules(env, globals)).forceAllSolutions();
			// MapSegment receives closure 2 and OriginalParams as its two arguments. Closure 2 is
			// built on env, so the updates made by ids 3 and 4 reach the OriginalParamTypes
			// defined just above.
			env.lookupVariable(SymbolAtoms.MapSegmentSymbol).apply(new RuleClosure(2, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.OriginalParamsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// By this point OriginalParamTypes holds one complete name for each parameter that
			// matched ($param type name). Parameters of another shape add nothing.
			return EvaluateDefinitions(env, globals);
		}
		
		/// <summary>
		/// Same structure as EvaluateSequence. It reaches EvaluateAlternatives through a
		/// six-argument MethodDecl, falls back to Compound.nil for any other method shape, and
		/// yields Globals.FALSE only if MatchNoCase fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCaseRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp cexpr = env.lookupVariable(SymbolAtoms.CurrentMethodSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			//--- 1th. if --
			if ((fl1 = MatchAlternativeFirst(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl1.getHead());
				return EvaluateAlternatives(env, globals);
			}
			//--- 2th. if elseif --
			else if ((fl1 = MatchNoCase(cexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all: it returns the given frame for any expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoCase(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Same structure as EvaluateSubsequence. It returns the Params value bound from a
		/// ParamList form, or nil for any other ParamListKeyword value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Sexp cexpr = env.lookupVariable(SymbolAtoms.ParamListKeywordSymbol).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			//--- 1th. if --
			if ((fl1 = MatchAlternativeHead(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.ParamsSymbol);
			}
			//--- 2th. if elseif --
			else if ((fl1 = MatchNoAlternative(cexpr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fl1.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all: it returns the given frame for any expr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNoAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Accepts a ParamList form and passes its argument list on, whatever its length.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ParamListSymbol)) != null)
				return MatchAlternativeBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list twice; BindAlternativeSegment uses only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Never fails. Params becomes a SegmentAtom over the full list, so an empty parameter list
		/// still binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamsSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Matches a MethodDecl form and sends its arguments to BindSixAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.MethodDeclSymbol)) != null)
				return BindSixAlternatives(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly six arguments, bound in the same order as BindSixArgs.
		/// EvaluateAlternatives reads only ParamListKeyword from them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 6)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ModifiersSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ReturnTypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamListKeywordSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ThrowsSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BodySymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches Epair(OriginalParamTypes, OriginalParams, Body) against three patterns in turn,
		/// and the first success decides the result. The first pattern takes a single
		/// JavaDimensionType parameter. The second takes two IntKeyword parameters. The third
		/// accepts any three-argument Epair and returns its body unchanged, so it must stay last.
		/// Globals.FALSE results when even that fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Epair value is built by evaluation and then only its head is matched. Its first
			// two arguments must be SegmentAtoms for the first two patterns to apply.
			Sexp cexpr = env.lookupVariable(SymbolAtoms.EpairSymbol).apply(env.lookupVariable(SymbolAtoms.OriginalParamTypesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.OriginalParamsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.BodySymbol).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			// This one empty frame is shared by all three branches. That is sound because frames
			// grow through addBinding's return value and cframe itself is never reassigned here.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			//--- 1th. if --
			if ((fl1 = MatchQueryHead(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Worked example: types [JavaDimensionType], parameters [($param T d)], body
				// Seq(s1 s2). The result is Seq(s1 s2, Assign(Dot(Id ThisKeyword, WidthName),
				// Dot(Id d, WidthName)), Assign(Dot(Id ThisKeyword, HeightName), Dot(Id d,
				// HeightName))). The body's statements come from S1, and the two assignments are
				// appended with appendFunc.
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, 
					env.lookupVariable(SymbolAtoms.AssignSymbol).apply(
						env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.ThisKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.WidthName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.WidthName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
					env.lookupVariable(SymbolAtoms.AssignSymbol).apply(
						env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.ThisKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.HeightName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.HeightName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			//--- 2th. if elseif --
			else if ((fl1 = MatchConditionForm(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Worked example: types [IntKeyword, IntKeyword], parameters [($param A w),
				// ($param B h)], body Seq(s1). The result is Seq(s1, Assign(Dot(Id ThisKeyword,
				// WidthName), Id w), Assign(Dot(Id ThisKeyword, HeightName), Id h)). Name supplies
				// the width and SecondName the height.
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, 
					env.lookupVariable(SymbolAtoms.AssignSymbol).apply(
						env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.ThisKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.WidthName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
					env.lookupVariable(SymbolAtoms.AssignSymbol).apply(
						env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.ThisKeyword.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.HeightName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.SecondNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			//--- 3th. if elseif --
			else if ((fl1 = MatchDefinitionHead(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: Bd is the Epair's third argument, so the body comes back as it was.
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.BdSymbol);
			}
			
			// Reached only when cexpr is not an Epair with exactly three arguments.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Epair form whose arguments are bound by BindConditionParts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
				return BindConditionParts(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly three arguments, bound as P, P2 and Bd; only Bd is read afterwards.
		/// There are no type checks, which is what makes this the catch-all branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.P2Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BdSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Epair form whose arguments go to MatchConditionBody, the two-int pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
				return MatchConditionBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a SegmentAtom whose value is exactly (IntKeyword IntKeyword).
		/// The second is matched by MatchConditionItem. The third argument is then checked through
		/// flatmap with label 3 against each frame the second produced. Nil, a missing SegmentAtom
		/// or a wrong type list give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					// This type check adds no bindings. On success it returns cframe unchanged.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = MatchQueryKeywordPair(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), cframe, env, globals);
					if (fl1 == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl1;
				}
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			// An Epair with only one argument fails here.
			if (exp != Compound.nil)
			{
				// arr is either a frame carrying Type, Name, Type2 and SecondName, or the empty
				// stream.
				var arr = MatchConditionItem(exp.car, cframe, env, globals);
				// Holds the remaining Epair arguments for MatchFactSingle, together with env and
				// globals, which call casts back from state[1] and state[2].
				object[] atts = new object[]{exp.cdr, env, globals};
				// Label 3 continues in MatchFactSingle, which must see exactly one remaining
				// argument that is a Seq form.
				return arr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, atts));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The remaining list must be exactly one element; a fourth Epair argument makes the match
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFactSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchConditionFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Seq form whose arguments all become S1 in BindConditionSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
				return MatchConditionTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list twice; only the first copy is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindConditionSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Never fails. S1 wraps all Seq arguments, so an empty Seq yields an empty S1 and the
		/// result is just the two assignments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindConditionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The second Epair argument must be a SegmentAtom. Its value, the parameter list, goes to
		/// MatchConditionSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchConditionSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first parameter as ($param Type Name), then continues with label 2 on the
		/// rest, which MatchFactUnary requires to be exactly one more parameter. A list of two
		/// parameters matches, while one or three fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// arr is the frame with Type and Name, or the empty stream when the first
				// parameter has another shape.
				var arr = MatchFactHead(exp.car, cframe, env, globals);
				// exp.cdr is the tail of the parameter list after the first parameter.
				object[] atts = new object[]{exp.cdr, env, globals};
				// Label 2 goes to MatchFactUnary with the frame that already holds Type and Name.
				return arr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, atts));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The parameter tail must be exactly one element long.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFactUnary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFactFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form whose arguments are bound as Type2 and SecondName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFactFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindFactPair(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the second parameter's two parts as Type2 and SecondName. They are kept apart from
		/// Type and Name so that both parameters stay available to the two-int template.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type2Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SecondNameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form for the first parameter, bound as Type and Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFactHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindFactArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments are bound, in order, as Type and Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFactArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts a two-element list only when both elements are equalp to IntKeyword. It binds
		/// nothing and returns cframe unchanged on success. Lists of other lengths fail before any
		/// element is compared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nested if/else belongs to this length test. A length other than 2 falls through
			// to the empty stream.
			if (exp.Length() == 2)
				if (!exp.car.equalp(StringAtoms.IntKeyword))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if (!exp.car.equalp(StringAtoms.IntKeyword))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Epair form whose arguments go to MatchQueryBody, the single-JavaDimensionType pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
				return MatchQueryBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same skeleton as MatchConditionBody. The first argument must be a SegmentAtom holding
		/// exactly [JavaDimensionType], the second must hold exactly one ($param Type Name), and
		/// the third is checked through label 1 as a single Seq form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					// MatchQueryEnd adds no bindings; it only filters on the type list.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = MatchQueryEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), cframe, env, globals);
					if (fl1 == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl1;
				}
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				var arr = MatchQueryItem(exp.car, cframe, env, globals);
				object[] atts = new object[]{exp.cdr, env, globals};
				// Label 1 sends each frame to MatchQueryUnary with the remaining Epair arguments.
				return arr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, atts));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining Epair argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryUnary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchQueryPairHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Seq form whose arguments become S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
				return MatchQueryPair(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list twice; BindQuerySegment uses only the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindQuerySegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Never fails, so any Seq form, including an empty one, satisfies the third position of
		/// the pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The parameter argument must be a SegmentAtom; its value goes to MatchQuerySingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchQuerySingle(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one parameter is allowed. A dimension-typed method with extra parameters fails
		/// here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchQueryFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form whose two arguments become Type and Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindQueryArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Type and Name from exactly two arguments. Name is what the width and height
		/// templates in EvaluateDefinitions refer to.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms --- 
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a one-element list whose element is equalp to JavaDimensionType, and binds
		/// nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(StringAtoms.JavaDimensionType))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same shape as MatchLoneBinding: the single element is bound as ParamKeyword, which
		/// RunFunctorRules reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pframe = pframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamKeywordSymbol, exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to RunFunctorRules with the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunFunctorRules(env, globals);
		}
		
		/// <summary>
		/// Applies closure ids 3 and 4 to the current ParamKeyword through applyCallXFunctor. Both
		/// are bound to InternalMatchCase1084Symbol in a fresh child environment, id 3 first and
		/// then id 4. How the two combine is up to defineVariable and applyCallXFunctor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunFunctorRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The closures capture this child, whose parent holds ParamKeyword and the
			// OriginalParamTypes defined by RunPrimaryRules.
			env = new Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
			env.defineVariable(SymbolAtoms.InternalMatchCase1084Symbol, new RuleClosure(3, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.InternalMatchCase1084Symbol, new RuleClosure(4, env, globals)).forceAllSolutions();
			// Wrapping ParamKeyword as a one-element list gives MatchEmptyFunctor and
			// MatchFunctorVariable the shape they test for.
			return env.lookupVariable(SymbolAtoms.ParamKeywordSymbol).cross(Compound.consFunc, Compound.nil).applyCallXFunctor(env.lookupVariable(SymbolAtoms.InternalMatchCase1084Symbol), globals);
		}
		
		/// <summary>
		/// Succeeds only for a one-element list whose element is ($param type name), matched from
		/// an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorHead(exp.car, pframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form whose arguments go to BindFunctorArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two arguments, bound as Type and Name. UpdateFunctorStore reads Type.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts any one-element list and binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return pframe;
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The environment is ignored; the result is always Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFunctorResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Compound.nil;
		}
		
		/// <summary>
		/// Binds the single element as Body, which RegisterQuery returns unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pframe = pframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BodySymbol, exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Action of id 0. It defines MethodName as the result of executing a Name call against
		/// CurrentMethod, and passes ModifMethodPrefix and then MethodName to Wd, in that order. It
		/// appends MethodName to ServletMethodList through Segment, then returns Body unchanged.
		/// ServletMethodList must already be defined in a reachable environment, since it is read
		/// and then set.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// MethodName is defined before either Wd call or the list update, since both read it.
			env.defineVariable(SymbolAtoms.MethodNameSymbol, MUtils.theexecuting(new Compound(SymbolAtoms.NameSymbol, Compound.nil), env.lookupVariable(SymbolAtoms.CurrentMethodSymbol))).forceAllSolutions();
			// The Wd results are forced and dropped; only their effect counts.
			env.lookupVariable(SymbolAtoms.WdSymbol).apply(StringAtoms.ModifMethodPrefix.cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolAtoms.WdSymbol).apply(env.lookupVariable(SymbolAtoms.MethodNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Example: a list holding two names becomes Segment applied to those two plus
			// MethodName. appendFunc joins the old list with the one-element list built here.
			env.setVariable(SymbolAtoms.ServletMethodListSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(env.lookupVariable(SymbolAtoms.ServletMethodListSymbol).cross(Compound.appendFunc, env.lookupVariable(SymbolAtoms.MethodNameSymbol).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// Body is returned unchanged; this rule only records the method.
			return env.lookupVariable(SymbolAtoms.BodySymbol);
		}
		
		/// <summary>
		/// Action of id 5, and the counterpart of RunPrimaryRules. It resets OriginalParams and
		/// OriginalParamTypes, fills OriginalParams from EvaluateSequence, and maps closure id 6
		/// over it so that id 8 appends each parameter's complete type name. It then matches the
		/// resulting Epair in ApplyRuleCases. The definitions must come first, because the mapped
		/// closures read OriginalParams and update OriginalParamTypes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable(SymbolAtoms.OriginalParamsSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(SymbolAtoms.OriginalParamTypesSymbol, env.lookupVariable(SymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
			// EvaluateSequence yields the Params segment of a six-argument MethodDecl, or nil.
			env.setVariable(SymbolAtoms.OriginalParamsSymbol, EvaluateSequence(env, globals)).forceAllSolutions();
			// Closure 6 is built on env, so the updates made through RunTailRules reach this
			// environment's OriginalParamTypes.
			env.lookupVariable(SymbolAtoms.MapSegmentSymbol).apply(new RuleClosure(6, env, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.OriginalParamsSymbol).cross(Compound.consFunc, Compound.nil)), null, globals).forceAllSolutions();
			// By this point each ($param type name) parameter has contributed one complete name to
			// OriginalParamTypes.
			return ApplyRuleCases(env, globals);
		}
		
		/// <summary>
		/// Binds the single element as Body for EvaluateRules.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pframe = pframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BodySymbol, exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches Epair(OriginalParamTypes, OriginalParams, Body) against three patterns in order.
		/// The first takes a single JavaUrlType parameter. The second takes JavaUrlType and
		/// JavaStringType parameters. The third accepts any three-argument Epair and returns its
		/// body unchanged, so it must stay last. Globals.FALSE results when none match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleCases(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in EvaluateDefinitions, only the head of the evaluated Epair is matched.
			Sexp cexpr = env.lookupVariable(SymbolAtoms.EpairSymbol).apply(env.lookupVariable(SymbolAtoms.OriginalParamTypesSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.OriginalParamsSymbol).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.BodySymbol).cross(Compound.consFunc, Compound.nil))), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			//--- 1th. if --
			if ((fl1 = MatchSequencePattern(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Worked example: types [JavaUrlType], parameters [($param T u)], body Seq(s1).
				// The result is Seq(s1, FieldsDecl(Id BitmapName, FieldDecl(TemporaryBitmapName,
				// New(Call(Id BitmapName, ParamExpr(Dot(Id u, AbsolutePathName)))))),
				// Return(Cast(Id ImageName, Id TemporaryBitmapName))).
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, 
					env.lookupVariable(SymbolAtoms.FieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.BitmapName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(SymbolAtoms.FieldDeclSymbol).apply(StringAtoms.TemporaryBitmapName.cross(Compound.consFunc, 
							env.lookupVariable(SymbolAtoms.NewSymbol).apply(
								env.lookupVariable(SymbolAtoms.CallSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.BitmapName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
									env.lookupVariable(SymbolAtoms.ParamExprSymbol).apply(
										env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.AbsolutePathName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
					env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.CastSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.ImageName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.TemporaryBitmapName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			//--- 2th. if elseif --
			else if ((fl1 = MatchSegmentBody(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Differs from the first branch only in the ParamExpr. With parameters [($param T
				// u), ($param S s)], it becomes ParamExpr(Plus(Dot(Id u, AbsolutePathName), Id
				// s)), so Name and SecondName both appear.
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.SeqSymbol).apply(env.lookupVariable(SymbolAtoms.S1Symbol).cross(Compound.appendFunc, 
					env.lookupVariable(SymbolAtoms.FieldsDeclSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.BitmapName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
						env.lookupVariable(SymbolAtoms.FieldDeclSymbol).apply(StringAtoms.TemporaryBitmapName.cross(Compound.consFunc, 
							env.lookupVariable(SymbolAtoms.NewSymbol).apply(
								env.lookupVariable(SymbolAtoms.CallSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.BitmapName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, 
									env.lookupVariable(SymbolAtoms.ParamExprSymbol).apply(
										env.lookupVariable(SymbolAtoms.PlusSymbol).apply(
											env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.NameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, StringAtoms.AbsolutePathName.cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
											env.lookupVariable(SymbolAtoms.IdSymbol).apply(env.lookupVariable(SymbolAtoms.SecondNameSymbol).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, 
					env.lookupVariable(SymbolAtoms.ReturnSymbol).apply(env.lookupVariable(SymbolAtoms.CastSymbol).apply(env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.ImageName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolAtoms.IdSymbol).apply(StringAtoms.TemporaryBitmapName.cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			//--- 3th. if elseif --
			else if ((fl1 = MatchRuleHead(cexpr, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Fallback: the body bound as Bd is returned unchanged.
				env = env.adjoin((Frame) fl1.getHead());
				return env.lookupVariable(SymbolAtoms.BdSymbol);
			}
			
			// Reached only when cexpr is not an Epair with three arguments.
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Epair form whose arguments go to BindThreeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
				return BindThreeArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds exactly three arguments as P, P2 and Bd, with no checks on their content; only Bd
		/// is read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 3)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.PSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.P2Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.BdSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Epair form whose arguments go to MatchSegmentSequence, the URL-and-string pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
				return MatchSegmentSequence(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a SegmentAtom holding exactly (JavaUrlType JavaStringType).
		/// The second must hold two ($param) pairs, bound as Type/Name and Type2/SecondName. The
		/// third is checked through label 7 as a single Seq form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					// MatchKeywordPair adds no bindings and only filters on the type list.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = MatchKeywordPair(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), cframe, env, globals);
					if (fl1 == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl1;
				}
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				// arr is a frame with all four parameter bindings, or the empty stream.
				var arr = MatchSegmentItem(exp.car, cframe, env, globals);
				object[] atts = new object[]{exp.cdr, env, globals};
				// Label 7 goes to MatchSingleForm with the remaining Epair arguments.
				return arr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, atts));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Seq form whose arguments become S1 through BindSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
				return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes the list twice; only the first copy is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Never fails, so the body may be an empty Seq.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The parameter argument must be a SegmentAtom; its value goes to MatchRemainingPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchRemainingPattern(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the first parameter as Type and Name, then continues with label 6, so that
		/// MatchUnaryPattern requires exactly one more parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				// arr is the frame with Type and Name, or the empty stream.
				var arr = MatchPairPattern(exp.car, cframe, env, globals);
				object[] atts = new object[]{exp.cdr, env, globals};
				// exp.cdr, the rest of the parameter list, travels in state[0] to
				// MatchUnaryPattern.
				return arr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, atts));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The parameter tail must hold exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnaryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchPairForm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form for the second parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindPairArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the second parameter's parts as Type2 and SecondName; the Plus template reads
		/// SecondName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Type2Symbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.SecondNameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form for the first parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindTwoValues(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds exactly two arguments as Type and Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoValues(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms ---
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one remaining Epair argument is allowed, and it must be a Seq form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorForm(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts a two-element list only when the first element is equalp to JavaUrlType and the
		/// second to JavaStringType, in that order; the reverse order fails. It returns cframe
		/// unchanged on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A length other than 2 skips both comparisons and fails.
			if (exp.Length() == 2)
				if (!exp.car.equalp(StringAtoms.JavaUrlType))
					return KStream.theEmptyStream;
				else
				{
					exp = exp.cdr;
					if (!exp.car.equalp(StringAtoms.JavaStringType))
						return KStream.theEmptyStream;
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Epair form whose arguments go to MatchSequenceBody, the single-URL pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequencePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EpairSymbol)) != null)
				return MatchSequenceBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must be a SegmentAtom holding exactly [JavaUrlType]. The second must
		/// hold a single ($param Type Name). The third is checked through label 5 as one Seq form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil)
			{
				if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				{
					// MatchSequenceEnd only filters; it adds no bindings.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl1 = MatchSequenceEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp.car).segmentValue(), cframe, env, globals);
					if (fl1 == KStream.theEmptyStream)
						return KStream.theEmptyStream;
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) fl1;
				}
				else
					return KStream.theEmptyStream;
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
			{
				var arr = MatchSequenceItem(exp.car, cframe, env, globals);
				object[] atts = new object[]{exp.cdr, env, globals};
				// Label 5 continues in MatchSequenceUnary with the remaining Epair arguments.
				return arr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, atts));
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly one remaining Epair argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceUnary(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSequenceFunctor(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Seq form whose arguments become S1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.SeqSymbol)) != null)
				return MatchSequenceFunctorBody(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the list twice; only the first copy is used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSequenceSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Never fails; S1 may wrap an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.S1Symbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The parameter argument must be a SegmentAtom; its value goes to MatchSequenceSingle.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
				return MatchSequenceSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one parameter is allowed, so a URL-typed method with more parameters falls to
		/// the later branches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchSequenceHead(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// DollarParam form whose two arguments become Type and Name.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DollarParamSymbol)) != null)
				return BindSequenceArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Type and Name. Name feeds the Dot with AbsolutePathName in ApplyRuleCases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				//--- Sequential atoms --- 
				//--- Copy each atom to outframe cframe
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.TypeSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NameSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a one-element list whose element is equalp to JavaUrlType.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(StringAtoms.JavaUrlType))
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the single element as ParamKeyword, which RunTailRules reads.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoneBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				pframe = pframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ParamKeywordSymbol, exp.car));
				return pframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Delegates to RunTailRules with the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return RunTailRules(env, globals);
		}
	}
}
