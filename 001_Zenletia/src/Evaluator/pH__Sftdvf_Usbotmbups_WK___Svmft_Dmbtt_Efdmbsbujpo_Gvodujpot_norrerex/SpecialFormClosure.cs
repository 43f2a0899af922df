/*
 * Builds syntax trees for generated class members as five closures that share one apply entry
 * point, chosen by closureid. Each closure first matches its argument list into a binding frame.
 * It then runs its body in the environment adjoined with that frame, calling operators it looks up
 * by symbol. Closure 4 resolves and stores MigratedClassName, closure 1 extends a class body with
 * members for the pairs in AppletParametersNames, and closure 0 wires LoadName and DisposedName
 * handlers. Closure 1 maps closures 2 and 3 over each parameter pair. Conditionals re-enter
 * through ifmethod labels, and lazy CallXOperator calls re-enter through call.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Dmbtt_Efdmbsbujpo_Gvodujpot_norrerex
{
	using AppletStrings = Zenletia.Evaluator.ClassDeclarationFunctions.AppletStrings;
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. Instances with ids 2 and 3 are created
	/// inside bodies of this class, so they capture the environment current at that point,
	/// including frames adjoined by the enclosing body.
	/// </summary>
	public class SpecialFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Branch bodies for the two-way ifinternalfunction objects created in this class. Each
		/// such object is built with two labels and calls back here with one of them, so every
		/// label below belongs to exactly one pair: 4041/4042, 4039/4040, 4037/4038, 4035/4036,
		/// 4033/4034, 4031/4032, 4029/4030 and 4027/4028. A label with no case returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Flowable _jlca_tmp_result = null;
			switch (label)
			{
				// Pair 4041/4042 is the null test on MigratedClassName in ExecuteRules; this side
				// does no further work and yields TRUE.
				case 4041: 
				{
					_jlca_tmp_result = Globals.TRUE;
					break;
				}
				
				case 4042: 
				{
					// The other side of that test applies the null predicate to CurrentClassRef
					// and branches again through the pair 4039/4040.
					_jlca_tmp_result = env.lookupVariable(SymbolConstants.NullPredicate).apply(env.lookupVariable(SymbolConstants.CurrentClassRef).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(4040, 4039, this, env, globals));
					break;
				}
				
				case 4039: 
				{
					// Computes the name from the superclass through AssertFacts; the name is
					// stored in MigratedClassName as a side effect.
					_jlca_tmp_result = AssertFacts(env, globals);
					break;
				}
				
				case 4040: 
				{
					// Stores an empty string as the name, which ExecuteRules then returns.
					_jlca_tmp_result = env.setVariable(SymbolConstants.MigratedClassName, AppletStrings.EmptyString);
					break;
				}
				
				case 4037: 
				{
					// An empty Segment, so when this side is chosen, the append at the end of
					// ProcessClauses adds nothing after the parameter members.
					_jlca_tmp_result = env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals);
					break;
				}
				
				case 4038: 
				{
					// Builds one public method whose name comes from RenameIfNeeded on
					// GetParameterMethod, ExpressionName, CurrentClassName plus
					// GetParameterLowerSuffix, and IntegerZero. It returns StringTypeName and
					// takes one parameter ParamNameKey of type SystemNamespace.StringTypeName. Its
					// body switches on that parameter: closure 3, created here from this
					// environment, is mapped over AppletParametersNames to give one entry per
					// pair. A default that returns NullLiteral follows. The method is wrapped in a
					// Segment so ProcessClauses can append it.
					_jlca_tmp_result = env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.MethodOperator).apply(env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(((Sexp) AppletStrings.GetParameterMethod).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ExpressionName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.GetParameterLowerSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.StringTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Sexp) AppletStrings.ParamNameKey).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.StringTypeName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.SwitchOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.ParamNameKey).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.MapSegment).apply(((Sexp) new SpecialFormClosure(3, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.AppletParametersNames).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.DefaultOperator).apply(env.lookupVariable(SymbolConstants.SeqTransition).apply(env.lookupVariable(SymbolConstants.ReturnOperator).apply(env.lookupVariable(SymbolConstants.NullLiteral).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.PublicOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals);
					break;
				}
				
				// Pairs 4035/4036 map the AppletHasGetParameterMethod answer to one of two
				// booleans, and that boolean then picks 4037 or 4038. Across both steps, a class
				// that already answers true gets the empty Segment, and any other class gets the
				// generated method.
				case 4035: 
				{
					_jlca_tmp_result = Globals.TRUE;
					break;
				}
				
				case 4036: 
				{
					_jlca_tmp_result = Globals.FALSE;
					break;
				}
				
				// Empty TempBlock. It is the outcome of 4033/4034 when ParamPropertyOriginalName
				// equals the empty string, so a pair with no original name contributes nothing to
				// the switch.
				case 4033: 
				{
					_jlca_tmp_result = env.lookupVariable(SymbolConstants.TempBlock).apply((Compound) Compound.nil, null, globals);
					break;
				}
				
				case 4034: 
				{
					// Case label ParamPropertyOriginalName with a body that returns the identifier
					// ParamPropertyRenamed, followed by an empty EmbeddedComments segment. This is
					// what closure 3 contributes for each pair to the switch built in label 4038.
					_jlca_tmp_result = env.lookupVariable(SymbolConstants.CaseOperator).apply(env.lookupVariable(SymbolConstants.ParamPropertyOriginalName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.SeqTransition).apply(env.lookupVariable(SymbolConstants.ReturnOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(env.lookupVariable(SymbolConstants.ParamPropertyRenamed).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
					break;
				}
				
				// Pairs 4031/4032 and 4027/4028 play the same boolean-mapping role as 4035/4036.
				// They serve the empty-name tests in EvaluateAssertion and EvaluateRetract.
				case 4031: 
				{
					_jlca_tmp_result = Globals.TRUE;
					break;
				}
				
				case 4032: 
				{
					_jlca_tmp_result = Globals.FALSE;
					break;
				}
				
				case 4029: 
				{
					// Empty TempBlock for a pair whose original name is empty, mirroring label
					// 4033.
					_jlca_tmp_result = env.lookupVariable(SymbolConstants.TempBlock).apply((Compound) Compound.nil, null, globals);
					break;
				}
				
				case 4030: 
				{
					// Field and property for a pair whose original name is not empty; this side
					// reads the names bound by ParseRetractArgs.
					_jlca_tmp_result = EvaluateRuleBody(env, globals);
					break;
				}
				
				case 4027: 
				{
					_jlca_tmp_result = Globals.TRUE;
					break;
				}
				
				case 4028: 
				{
					_jlca_tmp_result = Globals.FALSE;
					break;
				}
				
			}
			return _jlca_tmp_result;
		}
		
		/// <summary>
		/// Pattern for closure 4. It accepts a list of exactly one argument and binds it to
		/// CompleteSuperclassName. An empty list or a list of two or more gives the empty stream,
		/// which apply treats as no match.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolConstants.CompleteSuperclassName, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 4. The result is whatever MigratedClassName holds after the conditional
		/// chain, not the value of that chain.
		/// </summary>
		public Flowable ExecuteRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Id is defined in the environment apply adjoined for this call, so the later
			// setVariable in AssertFacts and the read in ResolveGoal use this binding.
			env.defineVariable(SymbolConstants.Id, Compound.nil).forceAllSolutions();
			// The two sides of this null test are labels 4041/4042. One side leaves
			// MigratedClassName alone. The other tests CurrentClassRef and either stores an empty
			// string (4040) or runs AssertFacts (4039). forceAllSolutions makes these effects
			// happen before the lookup below.
			env.lookupVariable(SymbolConstants.NullPredicate).apply(env.lookupVariable(SymbolConstants.MigratedClassName).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(4042, 4041, this, env, globals)).forceAllSolutions();
			// MigratedClassName is only set, never defined, in this class, so the value read here
			// comes from whichever enclosing binding already holds it.
			return env.lookupVariable(SymbolConstants.MigratedClassName);
		}
		
		/// <summary>
		/// Does its work between an EnableInhibitRequests message and a DisableInhibitRequests
		/// message, both sent to StatementsControl. It returns the result of the disable message,
		/// so callers get the computed name only through MigratedClassName.
		/// </summary>
		public Flowable AssertFacts(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			MUtils.theexecuting(new Compound(SymbolConstants.EnableInhibitRequests, Compound.nil), env.lookupVariable(SymbolConstants.StatementsControl)).apply(Compound.nil, null, globals).forceAllSolutions();
			// Id becomes the IdToken of the superclass name bound by closure 4. This must happen
			// before ResolveGoal, which reads Id through ArrowOperator.
			env.setVariable(SymbolConstants.Id, env.lookupVariable(SymbolConstants.IdToken).apply(env.lookupVariable(SymbolConstants.CompleteSuperclassName).cross(Compound.consFunc, Compound.nil), null, globals)).forceAllSolutions();
			// SetContextClassification is sent to the new Id with TypeName as its argument, before
			// the name is resolved.
			MUtils.theexecuting(new Compound(SymbolConstants.SetContextClassification, Compound.nil), env.lookupVariable(SymbolConstants.Id)).apply(env.lookupVariable(SymbolConstants.TypeName).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// Each step is forced in order, so the inhibit bracket encloses both the
			// classification message and the name resolution.
			env.setVariable(SymbolConstants.MigratedClassName, ResolveGoal(env, globals)).forceAllSolutions();
			return MUtils.theexecuting(new Compound(SymbolConstants.DisableInhibitRequests, Compound.nil), env.lookupVariable(SymbolConstants.StatementsControl)).apply(Compound.nil, null, globals);
		}
		
		/// <summary>
		/// Takes the head of ArrowOperator applied to Id. An IdOperator form with exactly one
		/// argument binds that argument as MigratedName and returns it; for example, a head shaped
		/// (IdOperator N) gives N. Any other shape falls to EmptyFrameOf, which acts as the
		/// catch-all and gives the empty string.
		/// </summary>
		public Flowable ResolveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp transicion = env.lookupVariable(SymbolConstants.ArrowOperator).apply(env.lookupVariable(SymbolConstants.Id).cross(Compound.consFunc, Compound.nil), null, globals).getHead();
			Flowable result = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = TryMatchHead(transicion, frame, env, globals)) != KStream.theEmptyStream)
			{
				// Reassigning the env parameter only affects this call. The adjoined frame serves
				// the lookup on the next line and is then dropped.
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.MigratedName);
			}
			else if ((result = EmptyFrameOf(transicion, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return AppletStrings.EmptyString;
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all pattern that binds nothing and returns the given frame unchanged.
		/// </summary>
		public Flowable EmptyFrameOf(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is a form headed by IdOperator. For a
		/// match, the form's argument list goes on to BindPair.
		/// </summary>
		public Flowable TryMatchHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.IdOperator)) != null) return BindPair(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one argument and binds it as MigratedName; an empty or longer list is no
		/// match.
		/// </summary>
		public Flowable BindPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.MigratedName, exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Pattern for closure 1. A single argument is bound as TranslatedBody, which
		/// ProcessClauses later reads; any other count is no match.
		/// </summary>
		public Flowable BindSingleVar(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolConstants.TranslatedBody, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 1. It takes the value CvjprojectGetAppletsParams gives for
		/// CurrentClassName on the object from CrsprojectinfoGetSimpObject of GetProject. It parses
		/// that value with ReadFromString, evaluates it with Eval in env.optimize(), and normalises
		/// the result with ProcessPattern. Only then does ProcessClauses use AppletParametersNames.
		/// </summary>
		public Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			env.defineVariable(SymbolConstants.OrigParam, AppletStrings.EmptyString).forceAllSolutions();
			env.defineVariable(SymbolConstants.RenParam, AppletStrings.EmptyString).forceAllSolutions();
			// The binding is created in this call's frame with an empty Segment, and the
			// setVariable on the next line then updates that same binding.
			env.defineVariable(SymbolConstants.AppletParametersNamesTemp, env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolConstants.AppletParametersNamesTemp, env.lookupVariable(SymbolConstants.CvjprojectGetAppletsParams).apply(env.lookupVariable(SymbolConstants.CrsprojectinfoGetSimpObject).apply(env.lookupVariable(SymbolConstants.GetProject).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// AppletParametersNames is defined in this frame. It is the list that MapSegment walks
			// in ProcessClauses and in label 4038.
			env.defineVariable(SymbolConstants.AppletParametersNames, env.lookupVariable(SymbolConstants.Eval).apply(env.lookupVariable(SymbolConstants.ReadFromString).apply(env.lookupVariable(SymbolConstants.AppletParametersNamesTemp).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.optimize().cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// ProcessPattern must run after the define above, because it reads the freshly
			// evaluated value and writes the normalised one back.
			env.setVariable(SymbolConstants.AppletParametersNames, ProcessPattern(env, globals)).forceAllSolutions();
			return ProcessClauses(env, globals);
		}
		
		/// <summary>
		/// If TranslatedBody heads a SeqOperator form, its arguments S1 are kept and extended first
		/// with one closure 2 result per entry of AppletParametersNames. They are then extended
		/// with the Segment chosen by AppletHasGetParameterMethod on CurrentClass. A new
		/// SeqOperator form is built from the whole. For example, a body (Seq a b) with two pairs
		/// becomes a Seq of a, b, the two results, then the optional method. Any other body is
		/// returned unchanged.
		/// </summary>
		public Flowable ProcessClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp transicion = env.lookupVariable(SymbolConstants.TranslatedBody).getHead();
			Flowable result = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = TryMatchSegment(transicion, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				// Closure 2 is created here so that it captures this environment, which already
				// holds S1 and the names defined in EvaluateQuery.
				return env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.S1).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.MapSegment).apply(((Sexp) new SpecialFormClosure(2, env, globals)).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.AppletParametersNames).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.appendFunc, MUtils.theexecuting(new Compound(SymbolConstants.AppletHasGetParameterMethod, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClass)).flatmap(new ifinternalfunction(4036, 4035, this, env, globals)).flatmap(new ifinternalfunction(4038, 4037, this, env, globals)).cross(Compound.appendFunc, Compound.nil))), null, globals);
			}
			else if ((result = BindExpression(transicion, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.X);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all that binds the whole expression as X, so ProcessClauses returns it unchanged.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolConstants.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Pattern for closure 3. It needs exactly one argument, which must be an Epair form with
		/// exactly two elements. An Epair holding A and B binds A as ParamPropertyOriginalName and
		/// B as ParamPropertyRenamed. Any other shape is the empty stream.
		/// </summary>
		public Flowable ParseAssertion(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return ParseAssertionForm(exp.car, frame, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseAssertionForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null for anything not headed by Epair, which ends
			// the match.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.Epair)) != null) return ParseAssertionArgs(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseAssertionArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Exactly two elements are required, so an Epair with one or three elements is no
			// match.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.ParamPropertyOriginalName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolConstants.ParamPropertyRenamed, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Compares ParamPropertyOriginalName with the empty string. The answer passes through
		/// 4031/4032 to a boolean and then through 4033/4034. An empty original name yields an
		/// empty TempBlock; any other yields the case from label 4034.
		/// </summary>
		public Flowable EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.ParamPropertyOriginalName).cross(Compound.consFunc, ((Sexp) AppletStrings.EmptyString).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4032, 4031, this, env, globals)).flatmap(new ifinternalfunction(4034, 4033, this, env, globals));
		}
		
		/// <summary>
		/// Pattern for closure 2. It has the same shape as ParseAssertion and binds the same two
		/// names, so both closures accept the same pair list.
		/// </summary>
		public Flowable ParseRetract(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return ParseRetractForm(exp.car, frame, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseRetractForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.Epair)) != null) return ParseRetractArgs(((Compound) exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable ParseRetractArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolConstants.ParamPropertyOriginalName, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolConstants.ParamPropertyRenamed, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same empty-name test as EvaluateAssertion, but its non-empty side (4030) runs
		/// EvaluateRuleBody. That gives a field and a property instead of a switch case.
		/// </summary>
		public Flowable EvaluateRetract(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolConstants.EqualPredicate).apply(env.lookupVariable(SymbolConstants.ParamPropertyOriginalName).cross(Compound.consFunc, ((Sexp) AppletStrings.EmptyString).cross(Compound.consFunc, Compound.nil)), null, globals).flatmap(new ifinternalfunction(4028, 4027, this, env, globals)).flatmap(new ifinternalfunction(4030, 4029, this, env, globals));
		}
		
		/// <summary>
		/// Returns a TempBlock holding a private field of type StringTypeName named by
		/// ParamVarName. It also holds a public property named ParamPropertyRenamed of the same
		/// type, with no arguments; its getter returns the field and its setter assigns ValueName
		/// to it.
		/// </summary>
		public Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// ParamVarName is defined before the block is built, because the field declaration and
			// both accessors look it up.
			env.defineVariable(SymbolConstants.ParamVarName, BuildPatternFrame(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolConstants.TempBlock).apply(env.lookupVariable(SymbolConstants.FieldsDecl).apply(env.lookupVariable(SymbolConstants.PrivateOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.StringTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.FieldDeclOperator).apply(env.lookupVariable(SymbolConstants.ParamVarName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.PropertyOperator).apply(env.lookupVariable(SymbolConstants.PublicOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ParamPropertyRenamed).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.StringTypeName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.GetPropertyOp).apply(env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.ReturnOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(env.lookupVariable(SymbolConstants.ParamVarName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.SetPropertyOp).apply(env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.AssignOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(env.lookupVariable(SymbolConstants.ParamVarName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.ValueName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Appends VarName to ParamPropertyRenamed. If the result is a string whose first character
		/// equals AtSignChar, that character is dropped and the remaining characters are rebuilt
		/// into a string with StringKeyword. For example, a renamed name made of AtSignChar
		/// followed by Foo gives Foo followed by VarName. Any other value is returned unchanged.
		/// </summary>
		public Flowable BuildPatternFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp regla = env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.ParamPropertyRenamed).cross(Compound.consFunc, ((Sexp) AppletStrings.VarName).cross(Compound.consFunc, Compound.nil)), null, globals).getHead();
			Flowable result = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Fails for a value that is not a string, or for a string that is empty or does not
			// start with AtSignChar; the fallback branch then applies.
			if ((result = MatchStringAtom(regla, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				// ParamChars holds the characters after the dropped first one, and StringKeyword
				// joins them back into one string.
				return env.lookupVariable(SymbolConstants.StringKeyword).apply(env.lookupVariable(SymbolConstants.ParamChars).cross(Compound.appendFunc, Compound.nil), null, globals);
			}
			else if ((result = BindFrameHead(regla, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.X);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all that binds the appended value as X, so it is used as the field name unchanged.
		/// </summary>
		public Flowable BindFrameHead(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolConstants.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Only StringAtom values can match; their characters are passed on as a list.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp is StringAtom) return SkipStringPrefix(((StringAtom) exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty list, or one whose first element does not equal AtSignChar, is no match. On a
		/// match the pointer moves one past that character.
		/// </summary>
		public Flowable SkipStringPrefix(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp(AppletStrings.AtSignChar)) exp = (Compound) exp.cdr;
			else return KStream.theEmptyStream;
			return BindStringSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds every remaining character, possibly none, as the ParamChars segment.
		/// </summary>
		public Flowable BindStringSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.ParamChars, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Accepts a SeqOperator form with any number of arguments, including none, and binds them
		/// all as S1.
		/// </summary>
		public Flowable TryMatchSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.SeqOperator)) != null) return MatchSegmentTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Wraps the whole argument list in a SegmentAtom, so it can be spliced back among other
		/// statements.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// If AppletParametersNames holds a SegmentAtom, its elements are rebound as a new
		/// SegmentAtom S1 and that is returned. Any other value comes back unchanged as X. An empty
		/// segment still matches and gives an empty S1.
		/// </summary>
		public Flowable ProcessPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp fila = env.lookupVariable(SymbolConstants.AppletParametersNames).getHead();
			Flowable result = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = TryMatchSegmentAtom(fila, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.S1);
			}
			else if ((result = BindPatternFallback(fila, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.X);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all that binds the value as X, so ProcessPattern returns it unchanged.
		/// </summary>
		public Flowable BindPatternFallback(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolConstants.X, expr));
			return cframe;
		}
		
		public Flowable TryMatchSegmentAtom(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Only a SegmentAtom matches; segmentValue supplies its element list.
			if (exp is SegmentAtom) return MatchSegmentValue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindSegmentValue(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Pattern for closure 0, the same shape as BindSingleVar. One argument is bound as
		/// TranslatedBody for FinishRuleUpdate.
		/// </summary>
		public Flowable ParseSingleDefinition(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolConstants.TranslatedBody, exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Body of closure 0. It appends two statements to InstanceBlocks, then builds the handler
		/// methods in FinishRuleUpdate. InstanceBlocks is set, not defined, so the statements
		/// accumulate in the existing binding across calls that share it.
		/// </summary>
		public Flowable ApplyRuleUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Adds, with PlusAssignOperator, a new SystemNamespace.EventHandlerName wrapping
			// this.<start handler> to this.LoadName. The handler name is RenameIfNeeded applied to
			// the Name of CurrentClassRef plus StartEventHandlerSuffix, with MethodName, the
			// qualified text CurrentClassName, DotSeparator and that same text, and IntegerZero.
			// FinishRuleUpdate builds its method name with the identical call, and the two must
			// stay in step.
			env.setVariable(SymbolConstants.InstanceBlocks, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.PlusAssignOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.ThisOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.LoadName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.NewOperator).apply(env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.EventHandlerName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.ThisOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(env.lookupVariable(SymbolConstants.StringAppend).apply(MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StartEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.DotSeparator).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StartEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			// Same shape as the statement above, with DisposedName and StopEventHandlerSuffix in
			// place of LoadName and StartEventHandlerSuffix.
			env.setVariable(SymbolConstants.InstanceBlocks, env.lookupVariable(SymbolConstants.Segment).apply(env.lookupVariable(SymbolConstants.InstanceBlocks).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.PlusAssignOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.ThisOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.DisposedName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.NewOperator).apply(env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.EventHandlerName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply(env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.ThisOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(env.lookupVariable(SymbolConstants.StringAppend).apply(MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StopEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.DotSeparator).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StopEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals)).forceAllSolutions();
			return FinishRuleUpdate(env, globals);
		}
		
		/// <summary>
		/// If TranslatedBody heads a SeqOperator form, its arguments S1 are kept and two private
		/// void methods are appended. Each takes SenderName of type SystemNamespace.ObjectName and
		/// EventLetter of type SystemNamespace.EventArgsName. The start handler calls InitName and
		/// then the renamed StartName method; the stop handler calls the renamed StopName method.
		/// Any other body is returned unchanged.
		/// </summary>
		public Flowable FinishRuleUpdate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Sexp procesando = env.lookupVariable(SymbolConstants.TranslatedBody).getHead();
			Flowable result = null;
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = MatchUpdateForm(procesando, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.S1).cross(Compound.appendFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(env.lookupVariable(SymbolConstants.StringAppend).apply(MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StartEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.DotSeparator).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StartEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Sexp) AppletStrings.SenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.ObjectName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Sexp) AppletStrings.EventLetter).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.EventArgsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.InitName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(((Sexp) AppletStrings.StartName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.StartSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.PrivateOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodOperator).apply(env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(env.lookupVariable(SymbolConstants.StringAppend).apply(MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StopEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.DotSeparator).cross(Compound.consFunc, MUtils.theexecuting(new Compound(SymbolConstants.Name, Compound.nil), env.lookupVariable(SymbolConstants.CurrentClassRef)).cross(Compound.consFunc, ((Sexp) AppletStrings.StopEventHandlerSuffix).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VoidOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ArgsOperator).apply(env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Sexp) AppletStrings.SenderName).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.ObjectName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.VariableOperator).apply(env.lookupVariable(SymbolConstants.VarOperator).apply(((Sexp) AppletStrings.EventLetter).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.DotOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(((Sexp) AppletStrings.SystemNamespace).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.EventArgsName).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.SeqOperator).apply(env.lookupVariable(SymbolConstants.CallOperator).apply(env.lookupVariable(SymbolConstants.IdOperator).apply(env.lookupVariable(SymbolConstants.RenameIfNeeded).apply(((Sexp) AppletStrings.StopName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.MethodName).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.StringAppend).apply(env.lookupVariable(SymbolConstants.CurrentClassName).cross(Compound.consFunc, ((Sexp) AppletStrings.StopSuffix).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) AppletStrings.IntegerZero).cross(Compound.consFunc, Compound.nil)))), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.ParamOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.PrivateOperator).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, env.lookupVariable(SymbolConstants.EmbeddedCommentsOperator).apply(env.lookupVariable(SymbolConstants.Segment).apply((Compound) Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)))))), null, globals).cross(Compound.consFunc, Compound.nil))), null, globals);
			}
			else if ((result = BindUpdateFallback(procesando, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(result.getHead() as Frame);
				return env.lookupVariable(SymbolConstants.X);
			}
			return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all that binds the body as X, so FinishRuleUpdate returns it unchanged.
		/// </summary>
		public Flowable BindUpdateFallback(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolConstants.X, expr));
			return cframe;
		}
		
		/// <summary>
		/// Accepts a SeqOperator form with any number of arguments, including none, and passes its
		/// argument list on to be bound as S1.
		/// </summary>
		public Flowable MatchUpdateForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolConstants.SeqOperator)) != null) return ParseUpdateArgs(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		public Flowable ParseUpdateArgs(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return BindUpdateSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindUpdateSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolConstants.S1, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Callback target for the GenericInternalFunction objects created in apply: label 0
		/// continues closure 2, and label 1 continues closure 3. Each call adjoins one frame from
		/// the matched stream to the captured env and takes globals from state[0]. The adjoined
		/// environment passes through the static InternalFunction.addjoinresult, which is shared by
		/// every internal function. Other labels return null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _jlca_tmp_result = null;
			switch (label)
			{
				case 0: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_jlca_tmp_result = EvaluateRetract(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
				case 1: 
				{
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_jlca_tmp_result = EvaluateAssertion(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				}
				
			}
			return _jlca_tmp_result;
		}
		
		/// <summary>
		/// Chooses the case in apply; only ids 0 to 4 have a case there.
		/// </summary>
		private int closureid = 0;
		/// <summary>
		/// env goes to the base ClosureAtom and is the environment that apply and call read as env.
		/// </summary>
		public SpecialFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Matches args with the pattern for closureid. On a match, the body runs in env adjoined
		/// with the matched frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 3: 
				{
					// The else binds to the inner if, so the flatmap through call runs only when
					// the pattern matched and exp is CallXOperator. Any other exp evaluates the
					// body at once.
					if ((frame = ParseAssertion(args, env, globals)) != KStream.theEmptyStream) if (exp != SymbolConstants.CallXOperator) result = EvaluateAssertion(env.adjoin((Frame) frame.getHead()), globals);
					else result = frame.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					break;
				}
				
				case 2: 
				{
					if ((frame = ParseRetract(args, env, globals)) != KStream.theEmptyStream) if (exp != SymbolConstants.CallXOperator) result = EvaluateRetract(env.adjoin((Frame) frame.getHead()), globals);
					else result = frame.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					break;
				}
				
				case 4: 
				{
					// Closures 4, 1 and 0 have no CallXOperator branch, and on a match they always
					// run their body at once.
					if ((frame = BindOneArgument(args, env, globals)) != KStream.theEmptyStream) result = ExecuteRules(env.adjoin((Frame) frame.getHead()), globals);
					break;
				}
				
				case 1: 
				{
					if ((frame = BindSingleVar(args, env, globals)) != KStream.theEmptyStream) result = EvaluateQuery(env.adjoin((Frame) frame.getHead()), globals);
					break;
				}
				
				case 0: 
				{
					if ((frame = ParseSingleDefinition(args, env, globals)) != KStream.theEmptyStream) result = ApplyRuleUpdate(env.adjoin((Frame) frame.getHead()), globals);
					break;
				}
				
			}
			// After a failed match, a CallXOperator caller gets the empty stream and a SymbolAtom
			// exp is returned as is. Anything else throws UnknownErrorException carrying exp's
			// text, or "Out of the language" when exp is null.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == SymbolConstants.CallXOperator) result = KStream.theEmptyStream;
				else if (exp is SymbolAtom) result = exp;
				else throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException(exp == null?"Out of the language": exp.ToString());
			}
			return result;
		}
	}
}
