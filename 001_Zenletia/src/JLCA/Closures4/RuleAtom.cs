/*
 * Builds translated cast forms from the AType and Expression variables in the environment, using
 * numbered labels that ifmethod dispatches. ResolveGoal uses the first clause that matches:
 * EvaluateExpression leads to Execute, otherwise FallbackFrame leads to EvaluateClauseBody.
 * EvaluateClauseBody defines the flags DoIdentityNormalization and DoComplementToResult as FALSE,
 * and labels 1880 and 1872 set them to TRUE. It then reads the identity flag to choose between the
 * plain cast of label 1889 and ProcessAssertion's support-class call, which AssertFact wraps again
 * when the complement flag is set. Steps share state only through environment variables, so each
 * variable must be defined before the steps that set or read it.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.JLCA.Closures4
{
	public partial class RuleAtom:ClosureAtom
	{
		/// <summary>
		/// Runs the branch named by label and returns its stream. Most labels are used in pairs
		/// passed to ifinternalfunction along with this instance. A label with no case leaves
		/// result unset, so the method returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
                // Builds the plain cast. AType and Expression each go through Arrow as a
                // one-element argument list, and the two results become the two arguments of
                // PercentCast.
                case 1889:  result = env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
                        break;
					
                case 1890:  result = ProcessAssertion(env,globals);
                        break;
					
                case 1887:  result = Globals.TRUE;
                        break;
					
                case 1888:  result = AssertFact(env,globals);
                        break;
					
                case 1885:  result = Globals.TRUE;
                        break;
					
                case 1886:  result = EvaluateQuery(env,globals).flatmap(new ifinternalfunction(1882,1881,this,env,globals));
                        break;
					
                case 1883:  result = Globals.FALSE;
                        break;
					
                case 1884:  result = EvaluateAssertion(env,globals);
                        break;
					
                case 1881:  result = RunConsQuery(env,globals).flatmap(new ifinternalfunction(1878,1877,this,env,globals));
                        break;
					
                case 1882:  result = SolveRuleQuery(env,globals);
                        break;
					
                case 1879:  result = Globals.TRUE;
                        break;
					
                // EvaluateClauseBody defines this flag as FALSE first, so it stays FALSE unless
                // this case runs. The last step of EvaluateClauseBody reads it.
                case 1880:  result = env.setVariable(SymbolNames.DoIdentityNormalization,Globals.TRUE);
                        break;
					
                case 1877:  result = BindVariableFromEnv(env,globals).flatmap(new ifinternalfunction(1874,1873,this,env,globals)).flatmap(new ifinternalfunction(1876,1875,this,env,globals));
                        break;
					
                // Queues a warning. The LogmNarrowConv1042 message goes through PrintWarning, and
                // that result is applied to what MUtils.theexecuting returns for AddPreStats and
                // StatementsControl.
                case 1878:  result = MUtils.theexecuting(new Compound(SymbolNames.AddPreStats,Compound.nil),env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmNarrowConv1042).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil),null,globals);
                        break;
					
                // Feeds a constant TRUE into the (1870,1869) pair, so the choice that pair makes
                // here does not depend on any computed value.
                case 1875:  result = ((Sexp) Globals.TRUE).flatmap(new ifinternalfunction(1870,1869,this,env,globals));
                        break;
					
                case 1876:  result = RunQueryAll(env,globals);
                        break;
					
                case 1873:  result = Globals.FALSE;
                        break;
					
                case 1874:  result = EvaluateAssertion2(env,globals);
                        break;
					
                case 1871:  result = Globals.TRUE;
                        break;
					
                // Sets the flag that ProcessAssertion reads to decide whether AssertFact wraps its
                // result.
                case 1872:  result = env.setVariable(SymbolNames.DoComplementToResult,Globals.TRUE);
                        break;
					
                case 1869:  result = Globals.FALSE;
                        break;
					
                case 1870:  result = MUtils.theexecuting(new Compound(SymbolNames.AddPreStats,Compound.nil),env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.PrintWarning).apply(env.lookupVariable(SymbolNames.LogmTypeCastingBetweenPrimitiveTypes1225).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil),null,globals);
                        break;
					
                // Builds the array cast. DollarArray takes CType and Dims, and DollarCall takes a
                // DollarDot over ClName and marker m17216. Each part goes through Arrow before
                // both become the arguments of PercentCast.
                case 1867:  result = env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DollarArray).apply(env.lookupVariable(SymbolNames.CType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Dims).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.DollarCall).apply(env.lookupVariable(SymbolNames.DollarDot).apply(env.lookupVariable(SymbolNames.ClName).cross(Compound.consFunc, ((Sexp) Markers.m17216).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals);
                        break;
					
                case 1868:  result = ExecuteRule(env,globals);
                        break;
					
                case 1865:  result = env.lookupVariable(SymbolNames.Type);
                        break;
					
                // Stores the value of CalcType, called with no arguments, in Type. Label 1865 only
                // reads Type back.
                case 1866:  result = env.setVariable(SymbolNames.Type,env.lookupVariable(SymbolNames.CalcType).apply(Compound.nil,null,globals));
                        break;
					
			}
			return result;
		}
		
		/// <summary>
		/// Matches only a one-element list whose item is the language symbol (Csharp for closure 2,
		/// Vb7 for closure 3), or a typed expression wrapping it. Nil, longer lists or any other
		/// item yield the empty stream.
		/// </summary>
		public Flowable MatchUnaryFrame(Compound exp, SymbolAtom language, Environment env, Globals globals)
		{
			// The empty frame is the success value, meaning a match that binds nothing. With
			// language Csharp, (Csharp) gives PairFrame.nil and (Csharp x) gives the empty stream.
			Frame cframe = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				if (!exp.car.equalp(language))
				{
					// Reached only when the item is not the symbol itself. A typed expression is
					// unwrapped once and its expression is compared.
					if (!exp.car.typedExpressionp() || !exp.car.getExpression().equalp(language))
						return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The vb7 trans of $cast (closure 3), which no file defined: a $cast in a vb7 method body
		/// stopped with no clause. The Visual Basic translation rules take %cast forms in their
		/// input, so it is the plain cast of the C# trans beside it (label 1889), the type and the
		/// expression translated.
		/// </summary>
		public Flowable TranslateCastVb7(Environment env, Globals globals)
		{
			// Because the vb7 trans goes through label 1889, any change to that case changes the
			// vb7 and C# casts together.
			return ifmethod(1889, env, globals);
		}
		
		public Flowable RunQuery(Environment env, Globals globals)
		{
			// CheckEwi1173 runs over the (AType Expression) list only for its effects.
			// forceAllSolutions drives every solution before the goal is resolved.
			env.lookupVariable(SymbolNames.CheckEwi1173).apply(env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil)),null,globals).forceAllSolutions();
			return ResolveGoal(env,globals);
		}
		
		public Flowable ResolveGoal(Environment env, Globals globals)
		{
			// Only the first solution of Epair is matched, and any later ones are ignored.
			Sexp head = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil)),null,globals).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			// Clauses are tried in order, and each uses only its first frame. If neither clause
			// matches, the result is FALSE.
			if ((stream = EvaluateExpression(head,cframe,env,globals)) != KStream.theEmptyStream)
				return Execute(env.adjoin((Frame) stream.getHead()),globals);
			else
				if ((stream = FallbackFrame(head,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
					return EvaluateClauseBody(env.adjoin((Frame) stream.getHead()),globals);
				else
					return Globals.FALSE;
		}
		
		/// <summary>
		/// ExpressionType and both flags are defined before the chain runs, because cases in the
		/// chain set the flags and the final step reads them.
		/// </summary>
		public Flowable EvaluateClauseBody(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolNames.ExpressionType,env.lookupVariable(SymbolNames.GetRightType).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil),null,globals))).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.DoIdentityNormalization,Globals.FALSE)).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.DoComplementToResult,Globals.FALSE)).forceAllSolutions();
			// The TRUE or FALSE from AddNegatedFact enters the (1884,1883) pair, and that stream
			// enters (1886,1885). forceAllSolutions runs everything for its effects, and the value
			// is discarded.
			AddNegatedFact(env,globals).flatmap(new ifinternalfunction(1884,1883,this,env,globals)).flatmap(new ifinternalfunction(1886,1885,this,env,globals)).forceAllSolutions();
			// The identity flag chooses between ProcessAssertion (1890) and the plain cast (1889).
			// The stream from that branch is the method's result.
			return env.lookupVariable(SymbolNames.DoIdentityNormalization).flatmap(new ifinternalfunction(1890,1889,this,env,globals));
		}
		
		public Flowable ProcessAssertion(Environment env, Globals globals)
		{
			// Registers SuppIdentity with AddSupport before building a call on the support class.
			env.lookupVariable(SymbolNames.AddSupport).apply(env.lookupVariable(SymbolNames.SuppIdentity).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			((Sexp) env.defineVariable(SymbolNames.ResultWithIdentityNormalization,env.lookupVariable(SymbolNames.PercentCast).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.AType).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.PercentDot).apply(env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.GetSupportClassname).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp) Markers.m17496).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.Arrow).apply(env.lookupVariable(SymbolNames.Expression).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals))).forceAllSolutions();
			// Runs only after ResultWithIdentityNormalization is defined, because AssertFact reads
			// that variable and replaces it.
			env.lookupVariable(SymbolNames.DoComplementToResult).flatmap(new ifinternalfunction(1888,1887,this,env,globals)).forceAllSolutions();
			// The value is read back from the environment, so it includes any wrapping AssertFact
			// added.
			return env.lookupVariable(SymbolNames.ResultWithIdentityNormalization);
		}
		
		public Flowable AssertFact(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolNames.AddSupport).apply(env.lookupVariable(SymbolNames.SuppGetOnesComplement).cross(Compound.consFunc, Compound.nil),null,globals).forceAllSolutions();
			// If the variable held cast C, it now holds a %call on the support class with marker
			// z117499 and parameter C.
			return env.setVariable(SymbolNames.ResultWithIdentityNormalization,env.lookupVariable(SymbolNames.PercentCall).apply(env.lookupVariable(SymbolNames.PercentDot).apply(env.lookupVariable(SymbolNames.PercentId).apply(env.lookupVariable(SymbolNames.GetSupportClassname).apply(Compound.nil,null,globals).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, ((Sexp) Markers.z117499).cross(Compound.consFunc, Compound.nil)),null,globals).cross(Compound.consFunc, env.lookupVariable(SymbolNames.PercentParam).apply(env.lookupVariable(SymbolNames.ResultWithIdentityNormalization).cross(Compound.consFunc, Compound.nil),null,globals).cross(Compound.consFunc, Compound.nil)),null,globals));
		}
		
		public Flowable AddNegatedFact(Environment env, Globals globals)
		{
			// Only the first solution of AType is tested.
			Sexp expr = env.lookupVariable(SymbolNames.AType).getHead();
			Flowable stream = null;
			Frame cframe = PairFrame.nil;
			// The result is TRUE exactly when AMHelper.isType finds AType to be a VjPrimitiveType.
			// Otherwise ReturnFrame, which matches anything, produces FALSE.
			if ((stream = CheckIsType(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) stream.getHead());
				return Globals.TRUE;
			}
			else
			{
				if ((stream = ReturnFrame(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return Globals.FALSE;
				}
				else
				{
					return Globals.FALSE;
				}
			}
		}
		
		public Flowable ReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// Matches any expression and passes the frame on unchanged, which makes it the
			// catch-all after CheckIsType.
			return cframe;
		}
		
		public Flowable CheckIsType(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// An empty stream means no match. On success the incoming frame is returned with no
			// new bindings.
			if (!AMHelper.isType(SymbolNames.VjPrimitiveType,expr,env,globals))
				return KStream.theEmptyStream;
			return cframe;
		}
	}
}
