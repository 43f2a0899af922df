/*
 * Implements four pattern-matched closures, chosen by the id given at construction, that test the
 * type of a bound value in the Kablok runtime evaluator. apply matches the argument list against a
 * fixed shape and binds its parts into a Frame. It adjoins that frame to the captured environment
 * and runs the matching Evaluate method; a failed match yields an empty stream, the expression
 * itself or an exception. The evaluators look up helpers such as FetchType, IsEqual, StInherits
 * and StImplements in the environment and chain their lazy results with flatmap. Continuations are
 * integer labels: GenericInternalFunction objects built here carry labels 0 to 6 that call
 * handles, and the label pairs passed to ifinternalfunction are the cases of ifmethod, so those
 * numbers must stay in step.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Evaluation
{
	/// <summary>
	/// Each instance keeps its closure id and the environment passed to the base ClosureAtom;
	/// apply, call and the case 5 and 6 continuations read that inherited env.
	/// </summary>
	public class RuleClosure5 : ClosureAtom 
	{

		/// <summary>
		/// Handles the branch labels given in pairs to ifinternalfunction (3122/3121, 3120/3119,
		/// 3118/3117); each case returns the Flowable that the selected branch produces.
		/// </summary>
		public override  Flowable ifmethod ( int label , Environment env , Globals globals )
		{
			Flowable result4888 = null;
			switch (label) 
			{
				case 3121:
					// TType becomes the result of FetchType applied to a one-element argument list
					// holding Var, built by consing onto Compound.nil.
					result4888  = env .setVariable (Symbols.TType, env .lookupVariable (Symbols.FetchType).apply (env .lookupVariable (Symbols.Var).cross (Compound.consFunc, Compound.nil), null, globals));
					break;
				case 3122:
					// Var is stored unchanged in TType, the alternative to label 3121.
					result4888  = env .setVariable (Symbols.TType, env .lookupVariable (Symbols.Var));
					break;
				case 3119:
					result4888  = env .setVariable (Symbols.TType, env .lookupVariable (Symbols.FetchType).apply (env .lookupVariable (Symbols.Var).cross (Compound.consFunc, Compound.nil), null, globals));
					break;
				case 3120:
					result4888  = env .setVariable (Symbols.TType, env .lookupVariable (Symbols.Var));
					break;
				case 3117:
					// Label 3117 ends the test chain started in ReduceIfFalse with FALSE, which
					// label 3 then passes through unchanged.
					result4888  = Globals.FALSE;
					break;
				case 3118:
					// Compares the complete name taken from VarType (FetchCompleteName through
					// MUtils.theexecuting) with CompleteTypeName, then continues at label 2
					// (ReduceAlternative) with env and globals captured in the state array.
					Flowable outputs4886 = env.lookupVariable(Symbols.IsEqual).apply(MUtils.theexecuting(new Compound(Symbols.FetchCompleteName, Compound.nil), env.lookupVariable(Symbols.VarType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(Symbols.CompleteTypeName).cross(Compound.consFunc, Compound.nil)), null, globals);
					RuleClosure5 func4886 = this;
					int label4886 = 2;
					Object[] state4886 = new Object[]
					{
						env,
						globals
					};
					result4888  = outputs4886.flatmap(new GenericInternalFunction(func4886,label4886,state4886));
					break;
			}
			return result4888;
		}
		/// <summary>
		/// Selects which of the four argument shapes apply accepts; in the code shown it is set
		/// only by the constructor.
		/// </summary>
		private int closureid4851 = 0;
		/// <summary>
		/// The Globals argument is not stored; apply and the continuations receive globals again on
		/// each call.
		/// </summary>
		public RuleClosure5 (int cid4851, Environment env4851, Globals globals4851):base(env4851)
		{
			this .closureid4851 = cid4851;
		}
		/// <summary>
		/// Matches args against the shape for this closure id and evaluates with the matched frame.
		/// When exp4851 is CallXOperator, ids 3 and 2 evaluate every frame of the match stream;
		/// otherwise only the head frame is used.
		/// </summary>
		public override  Flowable apply (Compound args4851, Flowable exp4851, Globals globals4851)
		{
			Flowable result4851 = null;
			Flowable netresult4851 = null;
			switch (this .closureid4851) 
			{
				// Id 3 takes two arguments: the first is bound to Var and the second must be a
				// nullary IntegerToken form; e.g. args (v F) with F such a form binds Var to v.
				case 3:
					netresult4851 = MatchOneArgument (args4851, env, globals4851);
					if (netresult4851 != KStream.theEmptyStream) 
					{
						// Under CallXOperator each frame is evaluated through call label 6, giving
						// a stream of results instead of one.
						if (exp4851 != Symbols.CallXOperator) result4851  = EvaluateAndCollect(env.adjoin((Frame) netresult4851.getHead()), globals4851);
						else result4851  = netresult4851.flatmap(new GenericInternalFunction(this, 6, new Object[]{
									globals4851
								}));
					}
					break;
				// Id 2 has the same two-argument shape, but the second element must be a nullary
				// ShortToken form; it evaluates through EvaluateAssertion, or label 5 under
				// CallXOperator.
				case 2:
					netresult4851 = MatchRuleHead (args4851, env, globals4851);
					if (netresult4851 != KStream.theEmptyStream) 
					{
						if (exp4851 != Symbols.CallXOperator) result4851  = EvaluateAssertion(env.adjoin((Frame) netresult4851.getHead()), globals4851);
						else result4851  = netresult4851.flatmap(new GenericInternalFunction(this, 5, new Object[]{
									globals4851
								}));
					}
					break;
				// Id 1 takes exactly two arguments, bound to Var and TypeRef, and is evaluated
				// with the head frame even under CallXOperator.
				case 1:
					netresult4851 = MatchTwoArgs (args4851, env, globals4851);
					if (netresult4851 != KStream.theEmptyStream) result4851  = EvaluateRuleBody(env.adjoin((Frame) netresult4851.getHead()), globals4851);
					break;
				// Id 0 takes exactly one argument, bound to Name. Any id other than 0 to 3 leaves
				// both results null, so apply returns null.
				case 0:
					netresult4851 = MatchSingleBinding (args4851, env, globals4851);
					if (netresult4851 != KStream.theEmptyStream) result4851  = EvaluateSingleBinding(env.adjoin((Frame) netresult4851.getHead()), globals4851);
					break;
			}
			// A failed match returns the empty stream under CallXOperator, or exp itself when it
			// is a symbol; any other exp raises UnknownErrorException with its text, or with "Out
			// of the language" when exp is null.
			if (netresult4851 == KStream.theEmptyStream) 
			{
				if (exp4851 == Symbols.CallXOperator) result4851  = KStream.theEmptyStream;
				else if (exp4851 is SymbolAtom) result4851  = exp4851;
				else throw new UnknownErrorException(exp4851 == null?"Out of the language":exp4851 .ToString ());
			}
			return result4851;
		}
		/// <summary>
		/// Binds the first element to Var and requires exactly one more element; an empty list, a
		/// single element or three or more elements yield the empty stream.
		/// </summary>
		public Flowable MatchOneArgument ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.Var, exp .car));
				exp  = exp .cdr;
			}
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchFunctorForm(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns non-null only when exp passes the functor check for
		/// IntegerToken; the cast to Compound and cdr then take that form's argument list.
		/// </summary>
		public Flowable MatchFunctorForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerToken)) != null) return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Success is signalled by returning the frame itself as the Flowable; only an empty tail
		/// matches, so a form with any argument fails. The other MatchEmpty methods follow the same
		/// rule.
		/// </summary>
		public Flowable MatchEmptyTail ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// TType is defined as nil before the if continuation assigns it, and forceAllSolutions
		/// runs each lazy step at once so that TType is set before ResolveGoal reads it.
		/// </summary>
		public Flowable EvaluateAndCollect ( Environment env , Globals globals )
		{
			env.defineVariable(Symbols.TType, Compound.nil).forceAllSolutions();
			// CollectQueryBindings yields TRUE or FALSE; ifinternalfunction picks label 3122 or
			// 3121 from it to fill TType.
			CollectQueryBindings(env, globals).flatmap(new ifinternalfunction(3122, 3121, this, env, globals)).forceAllSolutions();
			return ResolveGoal(env, globals);
		}
		/// <summary>
		/// Tries nullary forms on the head of TType in the order ByteToken, CharToken, ShortToken,
		/// IntegerToken; any match gives TRUE, and every other value falls through to FALSE.
		/// </summary>
		public Flowable ResolveGoal ( Environment env , Globals globals )
		{
			Sexp heads = env.lookupVariable(Symbols.TType).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchQueryForm(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = MatchNotForm(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = MatchRetractForm(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = MatchAssertForm(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = AcceptExpression(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Catch-all matcher that accepts any expression and returns the frame it was given.
		/// </summary>
		public Flowable AcceptExpression ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		/// <summary>
		/// Same test as MatchFunctorForm: an IntegerToken form with no arguments.
		/// </summary>
		public Flowable MatchAssertForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerToken)) != null) return MatchEmptyAssertTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyAssertTail ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Nullary ShortToken form; MatchNotForm and MatchQueryForm below do the same for CharToken
		/// and ByteToken.
		/// </summary>
		public Flowable MatchRetractForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortToken)) != null) return MatchEmptyRetractTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyRetractTail ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchNotForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CharToken)) != null) return MatchEmptyNotTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyNotTail ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchQueryForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteToken)) != null) return MatchEmptyQueryTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyQueryTail ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Returns TRUE when the head of Var passes AMHelper.isType for VjPrimitiveType and FALSE
		/// otherwise; this is the condition for EvaluateAndCollect's branch.
		/// </summary>
		public Flowable CollectQueryBindings ( Environment env , Globals globals )
		{
			Sexp heads = env.lookupVariable(Symbols.Var).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchTypeCheck(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = AcceptOperand(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable AcceptOperand ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		/// <summary>
		/// Binds nothing; the frame is returned unchanged when the type test passes.
		/// </summary>
		public Flowable MatchTypeCheck ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			if (!AMHelper.isType(Symbols.VjPrimitiveType, expr, env, globals)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Same shape as MatchOneArgument, but the second element must be a nullary ShortToken
		/// form.
		/// </summary>
		public Flowable MatchRuleHead ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.Var, exp .car));
				exp  = exp .cdr;
			}
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchRuleBody(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchRuleBody ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortToken)) != null) return MatchEmptyRuleBody(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyRuleBody ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same sequence as EvaluateAndCollect, using labels 3120/3119 and ResolveAssertion as the
		/// final test.
		/// </summary>
		public Flowable EvaluateAssertion ( Environment env , Globals globals )
		{
			env.defineVariable(Symbols.TType, Compound.nil).forceAllSolutions();
			CollectAssertionBindings(env, globals).flatmap(new ifinternalfunction(3120, 3119, this, env, globals)).forceAllSolutions();
			return ResolveAssertion(env, globals);
		}
		/// <summary>
		/// Narrower than ResolveGoal: only ByteToken and ShortToken forms give TRUE.
		/// </summary>
		public Flowable ResolveAssertion ( Environment env , Globals globals )
		{
			Sexp heads = env.lookupVariable(Symbols.TType).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchAssertBody(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = MatchRetractBody(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = AcceptAssertion(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable AcceptAssertion ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		public Flowable MatchRetractBody ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShortToken)) != null) return MatchEmptyRetractBody(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyRetractBody ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		public Flowable MatchAssertBody ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteToken)) != null) return MatchEmptyAssertBody(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchEmptyAssertBody ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp == Compound.nil) return cframe;
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Performs the same VjPrimitiveType test as CollectQueryBindings, as the condition for
		/// EvaluateAssertion.
		/// </summary>
		public Flowable CollectAssertionBindings ( Environment env , Globals globals )
		{
			Sexp heads = env.lookupVariable(Symbols.Var).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchAssertionType(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = AcceptAssertionOperand(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable AcceptAssertionOperand ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		public Flowable MatchAssertionType ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			if (!AMHelper.isType(Symbols.VjPrimitiveType, expr, env, globals)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Length must be exactly 2; e.g. (a b) binds Var to a and TypeRef to b, while (a) or (a b
		/// c) gives the empty stream.
		/// </summary>
		public Flowable MatchTwoArgs ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.Var, exp .car));
				exp  = exp .cdr;
				cframe  = cframe.addBinding(new Binding (Symbols.TypeRef, exp .car));
				exp  = exp .cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateRuleBody ( Environment env , Globals globals )
		{
			return ResolveRuleQuery(env, globals);
		}
		/// <summary>
		/// Dispatches on the head of TypeRef in order: a VjPrimitiveType value is compared with
		/// FetchType(Var) through IsEqual; an IdToken form with one argument goes to
		/// ExecuteConditionBranch; an ArrayToken form with two arguments goes to ExecuteRuleAction;
		/// anything else gives FALSE.
		/// </summary>
		public Flowable ResolveRuleQuery ( Environment env , Globals globals )
		{
			Sexp heads = env.lookupVariable(Symbols.TypeRef).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchTypeForm(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				// IsEqual receives a two-element list (the FetchType result, TypeRef) built by
				// consing with consFunc onto Compound.nil.
				return env.lookupVariable(Symbols.IsEqual).apply((env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Var).cross(Compound.consFunc, Compound.nil), null, globals)).cross(Compound.consFunc, (env.lookupVariable(Symbols.TypeRef)).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((outputs = MatchConditionForm(heads, cframe, env, globals)) != KStream.theEmptyStream) return ExecuteConditionBranch(env.adjoin ((Frame) outputs.getHead()), globals);
			else if ((outputs = MatchAlternateForm(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return ExecuteRuleAction(env, globals);
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Compares array forms: the fetched type of Var must also be a two-argument ArrayToken
		/// form. TypeOfCheck then receives its first argument (VarArrayType) and the first argument
		/// of TypeRef's form (ExpectedArrayType, bound by MatchAlternatePair in the env passed in).
		/// </summary>
		public Flowable ExecuteRuleAction ( Environment env , Globals globals )
		{
			// Only the head of the FetchType stream is inspected.
			Sexp heads = (env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Var).cross(Compound.consFunc, Compound.nil), null, globals)).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchActionForm(heads, cframe, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return (env.lookupVariable(Symbols.TypeOfCheck)).apply((env.lookupVariable(Symbols.VarArrayType)).cross(Compound.consFunc, (env.lookupVariable(Symbols.ExpectedArrayType)).cross(Compound.consFunc, Compound.nil)), null, globals);
			}
			else if ((outputs = AcceptActionOperand(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable AcceptActionOperand ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		public Flowable MatchActionForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayToken)) != null) return MatchActionPair(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments but binds only the first to VarArrayType; the second is
		/// stepped over without any check.
		/// </summary>
		public Flowable MatchActionPair ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp.Length() == 2) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.VarArrayType, exp .car));
				exp  = exp .cdr;
				exp  = exp .cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchAlternateForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArrayToken)) != null) return MatchAlternatePair(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same shape as MatchActionPair, binding the first argument to ExpectedArrayType instead.
		/// </summary>
		public Flowable MatchAlternatePair ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp.Length() == 2) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.ExpectedArrayType, exp .car));
				exp  = exp .cdr;
				exp  = exp .cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Runs a chain of tests where each step continues only on FALSE. First Var is compared
		/// with NullToken's result; then ResolveConditionCheck chooses label 3118 (name comparison)
		/// or 3117 (FALSE); then StInherits and StImplements are tried. E.g. non-null Var, names
		/// differ, StInherits TRUE: ReduceAlternative gets FALSE and calls StInherits, whose TRUE
		/// ReduceAlternativeFirst returns, and label 3 passes it through as the result.
		/// </summary>
		public Flowable ExecuteConditionBranch ( Environment env , Globals globals )
		{
			// VarType is defined first because ResolveConditionCheck and labels 3118, 2 and 1 all
			// read it from this env.
			env.defineVariable(Symbols.VarType, env.lookupVariable(Symbols.FetchType).apply(env.lookupVariable(Symbols.Var).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// Invokes SetContextClassification through MUtils.theexecuting on the TypeRef value
			// with TypeName as its single argument; forceAllSolutions runs it before any
			// comparison.
			MUtils.theexecuting(new Compound(Symbols.SetContextClassification, Compound.nil), env.lookupVariable(Symbols.TypeRef)).apply((env.lookupVariable(Symbols.TypeName)).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// NullToken is applied to an empty argument list and its result is compared with Var.
			Flowable outputs4910 = (env.lookupVariable(Symbols.IsEqual)).apply((env.lookupVariable(Symbols.Var)).cross(Compound.consFunc, (env.lookupVariable(Symbols.NullToken)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
			RuleClosure5 func4910 = this;
			int label4910 = 4;
			Object[] state4910 = new Object[]
			{
				env,
				globals
			};
			// Label 4 continues at ReduceIfFalse with this env and globals.
			return outputs4910.flatmap(new GenericInternalFunction(func4910,label4910,state4910));
		}
		/// <summary>
		/// Shared reducer rule: a symbolic argument means the condition did not reduce to a
		/// constant and raises UnknownErrorException; FALSE runs the next test; any other value is
		/// returned as is and ends the chain.
		/// </summary>
		public Flowable ReduceIfFalse ( Sexp arg , Environment env , Globals globals )
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE) 
			{
				// The outcome of the 3118/3117 branch is passed through label 3
				// (ReduceConstantNonFalse), so a symbolic result still raises.
				Flowable outputs4911 = ResolveConditionCheck(env, globals).flatmap(new ifinternalfunction(3118, 3117, this, env, globals));
				RuleClosure5 func4911 = this;
				int label4911 = 3;
				Object[] state4911 = new Object[]
				{
					env,
					globals
				};
				return outputs4911.flatmap(new GenericInternalFunction(func4911,label4911,state4911));
			}
			else return arg;
		}
		/// <summary>
		/// TRUE only when the head of VarType passes isType for VjReference; any other value gives
		/// FALSE.
		/// </summary>
		public Flowable ResolveConditionCheck ( Environment env , Globals globals )
		{
			Sexp heads = env.lookupVariable(Symbols.VarType).getHead();
			Flowable outputs = null;
			Frame cframe = PairFrame.nil;
			if ((outputs = MatchBooleanType(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.TRUE;
			}
			else if ((outputs = AcceptAnyFlag(heads, PairFrame.nil, env, globals)) != KStream.theEmptyStream) 
			{
				env = env.adjoin ((Frame) outputs.getHead());
				return Globals.FALSE;
			}
			else return Globals.FALSE;
		}
		public Flowable AcceptAnyFlag ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			return cframe;
		}
		public Flowable MatchBooleanType ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			if (!AMHelper.isType(Symbols.VjReference, expr, env, globals)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Reached at label 2 after the name comparison; on FALSE it asks StInherits with VarType's
		/// handle (GetHandle through MUtils.theexecuting) and the handle StGetTypeHandleComplete
		/// returns for CompleteTypeName, then continues at label 1.
		/// </summary>
		public Flowable ReduceAlternative ( Sexp arg , Environment env , Globals globals )
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE) 
			{
				Flowable outputs4912 = (env.lookupVariable(Symbols.StInherits)).apply(MUtils.theexecuting(new Compound(Symbols.GetHandle, Compound.nil), env.lookupVariable(Symbols.VarType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, (env.lookupVariable(Symbols.StGetTypeHandleComplete)).apply((env.lookupVariable(Symbols.CompleteTypeName)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				RuleClosure5 func4912 = this;
				int label4912 = 1;
				Object[] state4912 = new Object[]
				{
					env,
					globals
				};
				return outputs4912.flatmap(new GenericInternalFunction(func4912,label4912,state4912));
			}
			else return arg;
		}
		/// <summary>
		/// Reached at label 1 after the StInherits test; on FALSE it asks StImplements with the
		/// same two handles and continues at label 0.
		/// </summary>
		public Flowable ReduceAlternativeFirst ( Sexp arg , Environment env , Globals globals )
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE) 
			{
				Flowable outputs4913 = (env.lookupVariable(Symbols.StImplements)).apply(MUtils.theexecuting(new Compound(Symbols.GetHandle, Compound.nil), env.lookupVariable(Symbols.VarType)).apply(Compound.nil, null, globals).cross(Compound.consFunc, (env.lookupVariable(Symbols.StGetTypeHandleComplete)).apply((env.lookupVariable(Symbols.CompleteTypeName)).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
				RuleClosure5 func4913 = this;
				int label4913 = 0;
				Object[] state4913 = new Object[]
				{
					env,
					globals
				};
				return outputs4913.flatmap(new GenericInternalFunction(func4913,label4913,state4913));
			}
			else return arg;
		}
		/// <summary>
		/// End of the chain: this and ReduceConstantNonFalse check that the value is constant and
		/// return it unchanged, FALSE included.
		/// </summary>
		public Flowable ReduceConstantFalse ( Sexp arg , Environment env , Globals globals )
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE) return Globals.FALSE;
			else return arg;
		}
		public Flowable ReduceConstantNonFalse ( Sexp arg , Environment env , Globals globals )
		{
			if (arg.symbolicP()) throw new UnknownErrorException("Condition not reducible to constant");
			else if (arg == Globals.FALSE) return Globals.FALSE;
			else return arg;
		}
		/// <summary>
		/// An IdToken form with exactly one argument binds that argument to CompleteTypeName; zero
		/// or two or more arguments fail.
		/// </summary>
		public Flowable MatchConditionForm ( Sexp exp , Frame cframe , Environment env , Globals globals )
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdToken)) != null) return MatchConditionPair(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable MatchConditionPair ( Compound exp , Frame cframe , Environment env , Globals globals )
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.CompleteTypeName, exp .car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts any value passing isType for VjPrimitiveType, without adding bindings.
		/// </summary>
		public Flowable MatchTypeForm ( Sexp expr , Frame cframe , Environment env , Globals globals )
		{
			if (!AMHelper.isType(Symbols.VjPrimitiveType, expr, env, globals)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Exactly one argument; e.g. (n) binds Name to n, while () or (n m) gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchSingleBinding ( Compound exp , Environment env , Globals globals )
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) 
			{
				cframe  = cframe.addBinding(new Binding (Symbols.Name, exp .car));
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Calls GetNewVar with the bound Name and passes its result to MUtils.theexecuting with a
		/// Compound holding only the Name symbol.
		/// </summary>
		public Flowable EvaluateSingleBinding ( Environment env , Globals globals )
		{
			return MUtils.theexecuting(new Compound(Symbols.Name, Compound.nil), env.lookupVariable(Symbols.GetNewVar).apply(env.lookupVariable(Symbols.Name).cross(Compound.consFunc, Compound.nil), null, globals));
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels 0 to 4 unpack [env, globals] from
		/// state; labels 5 and 6 hold only [globals] and rebuild the env from this closure's env
		/// plus the frame at the head of arg.
		/// </summary>
		public override  Flowable call ( int label , Object[] state , Sexp arg )
		{
			Flowable result4914 = null;
			switch (label) 
			{
				case 0:
					result4914  = ReduceConstantFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 1:
					result4914  = ReduceAlternativeFirst(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 2:
					result4914  = ReduceAlternative(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 3:
					result4914  = ReduceConstantNonFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 4:
					result4914  = ReduceIfFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 5:
					// The adjoined env is written to the static InternalFunction.addjoinresult
					// before use, so each call replaces the value left by the previous one.
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
					result4914  = EvaluateAssertion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin ((Frame) arg.getHead());
					result4914  = EvaluateAndCollect(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			return result4914;
		}
	}
}
