/*
 * Adds a conditional rule form to the Kablok runtime, built from a condition, a true branch and a
 * false branch. RuleTypeConstructor matches three-element expressions and binds their parts. Its
 * execbody installs RuleClosure4 instances under GetExpType, CalcType and Trans. Each closure
 * picks its behaviour from its id: it reads or computes the cached Type, derives a type from the
 * two branch types by an inheritance test, or emits a %? form for CSharp or vb7. The closures
 * share state only through variables in their environment, and Type must hold nil before
 * GetExpType is first applied.
 */
using System;

namespace Zenletia.JLCA.LogicRules
{
	/// <summary>
	/// Closure whose apply dispatches on closureid; the ids 0 to 3 are assigned by
	/// RuleTypeConstructor, one per installed variable.
	/// </summary>
	public class RuleClosure4:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
		/// <summary>
		/// Branch bodies reached through ifinternalfunction: DefineRelations passes the pair
		/// 1524/1523 and AssertFacts passes 1522/1521, each pair naming the then and else work. A
		/// label outside these four returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod (int label,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
				switch (label)
				{
				case 1523 :
					result = env.lookupVariable( SymbolCatalog.FalseType );
					break;
				case 1524 :
					result = env.lookupVariable( SymbolCatalog.TrueType);;
					break;
				case 1521:
					result = env.lookupVariable(SymbolCatalog.Type);;
					break;
				case 1522:
					// Recomputes the type by applying CalcType (closure id 1) to an empty argument
					// list and stores the result in Type, so later 1521 lookups reuse it.
					result = env.setVariable(SymbolCatalog.Type,env.lookupVariable(SymbolCatalog.CalcType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals));;
					break;
				}
				return result;
			}
		


		/// <summary>
		/// Succeeds only for a one-element list whose element is the language (CSharp for closure
		/// 2, vb7 for closure 3), bare or wrapped as a typed expression; an empty list or more than
		/// one element yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp language,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The empty frame is the success value, because a match binds nothing and the
				// caller adjoins this frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame lenv=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)&&(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						// The argument passes if it equals the language itself or is a typed
						// expression wrapping it; for example, a CSharp argument with id 2 passes,
						// while a vb7 argument with id 2 fails.
						if ((!exp.car.equalp(language))&& (!((exp.car.typedExpressionp())&& (exp.car.getExpression().equalp(language))))   )
							return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						return lenv;
					}
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		
		/// <summary>
		/// Builds the target-language form by applying %? to three Arrow results, taken in order
		/// from Conditional, TrueExpression and FalseExpression, the names that
		/// RuleTypeConstructor.match binds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinRelations (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Each cross with consFunc conses a value onto the list that follows it, so the
				// nesting yields a three-element list ending in nil.
				return env.lookupVariable(SymbolCatalog.PercentQuestion).apply(
																	env.lookupVariable(SymbolCatalog.Arrow).apply(
																		env.lookupVariable(SymbolCatalog.Conditional).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
																		,null,globals).cross(
																			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(
																																											SymbolCatalog.Arrow
																																											).apply(
																																													env.lookupVariable(
																																																		SymbolCatalog.TrueExpression
																																																		).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
																																													,null,globals).cross(
																																																		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,env.lookupVariable(
																																																																					SymbolCatalog.Arrow
																																																																					).apply(
																																																																							env.lookupVariable(
																																																																												SymbolCatalog.FalseExpression
																																																																												).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
																																																																							,null,globals).cross(
																																																																											Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,null,globals);
			}
		
		
		/// <summary>
		/// Computes the conditional's type: it takes the type of each branch, takes their handles,
		/// tests inheritance between them and keeps either TrueType or FalseType as Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRelations (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Each definition is forced at once because the next step looks the previous
				// variable up; if one were left lazy, the handles or Result would read an unset
				// variable.
				env.defineVariable(SymbolCatalog.TrueType,env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(
														env.lookupVariable(SymbolCatalog.TrueExpression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
														null,globals)).forceAllSolutions();
				env.defineVariable(SymbolCatalog.FalseType,env.lookupVariable(SymbolCatalog.GetTypeSymbol).apply(
														env.lookupVariable(SymbolCatalog.FalseExpression).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
														null,globals)).forceAllSolutions();
				// Applies GetHandle to the TrueType value through MUtils.theexecuting with no
				// arguments, and the next statement does the same for FalseType.
				env.defineVariable(SymbolCatalog.TrueTypeHandle,Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
															new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
															SymbolCatalog.GetHandle,
															Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
															),
															env.lookupVariable(SymbolCatalog.TrueType)).apply(
															Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).forceAllSolutions();
				env.defineVariable(SymbolCatalog.FalseTypeHandle,Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(
															new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
															SymbolCatalog.GetHandle,
															Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
															),
															env.lookupVariable(SymbolCatalog.FalseType)).apply(
															Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).forceAllSolutions();
				// StInherits receives the false handle first and the true handle second;
				// flatmapping through labels 1524/1523 turns its answer into TrueType or
				// FalseType.
				env.defineVariable(SymbolCatalog.Result,env.lookupVariable(SymbolCatalog.StInherits).apply(
																	env.lookupVariable(SymbolCatalog.FalseTypeHandle).cross(
																		Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																		env.lookupVariable(SymbolCatalog.TrueTypeHandle).cross(
																			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,
																			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
																			)),null,globals).flatmap(
																									new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1524,1523,this,env,globals)
																									)).forceAllSolutions();
				return env.lookupVariable(SymbolCatalog.Result);

			}


		/// <summary>
		/// Type is a cache: NullPredicate tests it, and the 1522/1521 pair either computes Type
		/// through CalcType or returns the stored value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFacts  (Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return env.lookupVariable(SymbolCatalog.NullPredicate).apply(env.lookupVariable(SymbolCatalog.Type).cross(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.consFunc,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
																null,globals).flatmap(
																		new Zenletia.Kablok.Runtime.utils.ifinternalfunction(1522,1521,this,env,globals));
			}

		/// <summary>
		/// Selects the behaviour in apply: 0 for AssertFacts, 1 for DefineRelations, 2 and 3 for
		/// the CSharp and vb7 translations.
		/// </summary>
		private int closureid=0;
		
		
		#region conceailed

		public RuleClosure4(int cid ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid = cid; 
		}


		/// <summary>
		/// Sets lenv to the empty stream when the arguments do not fit the id, then falls back on
		/// exp. An id outside 0 to 3 leaves both lenv and result null, so apply returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable lenv=null;
			switch (closureid)
			{

				case 2:
				case 3:
			{
					// 3 is the vb7 trans: the same %? form, as the operators module's vb7 clauses
					// and Closures4's $cast give their csharp twin's form.
					// MatchSingleTerm returns either the empty stream or a frame, and the frame is
					// adjoined to the closure environment before joining.
					lenv = MatchSingleTerm(args,closureid == 2 ? (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CSharp : Zenletia.JLCA.Closures4.SymbolNames.Vb7,env,globals);
					// If the match fails, result stays null and the fallback below decides the
					// return value.
					if (lenv!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
						result = JoinRelations(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)lenv.getHead()),globals);;
				break;
			}
				case 1:
			{
					// Ids 0 and 1 take no arguments, so any non-empty list counts as a failed
					// match.
					if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						lenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = DefineRelations(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)lenv.getHead()),globals);;
						
					}
					else
						lenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
				case 0:
			{
					if (args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						lenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = AssertFacts(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)lenv.getHead()),globals);;
					}
					else
						lenv=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				break;
			}
			}
			// The nested ifs below run only after a failed match. A CallXOperator exp then yields
			// the empty stream, and a symbol exp is returned unchanged.
			if (lenv==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			if (exp==SymbolCatalog.CallXOperator)
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				result = exp;
			else
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException((exp==null)?"Out of the language":exp.ToString());
				
			return result;
		}

		#endregion conceailed
	}

	/// <summary>
	/// Type constructor for the conditional form, built with the DollarQuestion functor and tied to
	/// the VjExpression type.
	/// </summary>
	public class RuleTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{

		/// <summary>
		/// Declares VjExpression before construction, because the constructor defines a variable
		/// under that symbol bound to the new instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleType(
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
			Zenletia.Kablok.Runtime.evaluator.Globals globals
			)
		{
			env.declareType(SymbolCatalog.VjExpression);
			return  env.defineVariable(functor,new RuleTypeConstructor(env,globals));
		}
		
		/// <summary>
		/// InitializeRules runs first and is forced, so Type already holds nil before any closure
		/// can read it.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			InitializeRules(env,globals).forceAllSolutions();
			// CalcType must exist before GetExpType is applied with a null Type, since label 1522
			// looks it up.
			env.defineVariable(SymbolCatalog.CalcType,new RuleClosure4(1,env,globals));
			env.defineVariable(SymbolCatalog.Trans,new RuleClosure4(2,env,globals));
			// Trans receives two definitions in order: closure 2 for CSharp, then closure 3 for
			// vb7.
			env.defineVariable(SymbolCatalog.Trans,new RuleClosure4(3,env,globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting Type at nil lets AssertFacts' NullPredicate send the first call into the
			// computing branch.
			env.defineVariable(SymbolCatalog.Type,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			return  env.defineVariable(SymbolCatalog.GetExpType,new RuleClosure4(0,env,globals));
			
		}

		/// <summary>
		/// Accepts exactly three elements and binds them in order. For example, (c a b) gives
		/// Conditional=c, TrueExpression=a and FalseExpression=b. Any other length yields the empty
		/// stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame lenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length()==3)
			{
				lenv=lenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Conditional,exp.car));
				exp=exp.cdr;
				lenv=lenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TrueExpression,exp.car));
				exp=exp.cdr;
				lenv=lenv.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FalseExpression,exp.car));
				exp=exp.cdr;
				return lenv;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Stores the environment and globals and sets type to VjExpression. Every new instance
		/// also rebinds the VjExpression variable to itself.
		/// </summary>
		public  RuleTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g): base(SymbolCatalog.DollarQuestion)
		{
			env = e;
			globals = g;
			type= SymbolCatalog.VjExpression;
			e.defineVariable(SymbolCatalog.VjExpression,this);
		}
	}
}
