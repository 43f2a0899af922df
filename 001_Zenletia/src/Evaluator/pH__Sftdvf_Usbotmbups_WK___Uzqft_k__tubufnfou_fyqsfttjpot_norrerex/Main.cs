/*
 * Builds a relation type whose constructor takes two operands, a left side and a right side, and
 * gives each instance three closures: a type getter, a type calculator and a translator. The
 * getter tests the stored Type value with the null predicate and, through labelled branches,
 * either reads it or fills it from the calculator. The translator applies TryToContractOp to Self
 * and an assignment built from both sides. If the head of that result is a two-operand
 * PercentShiftLeftAssign form, it is rebuilt with a cast derived from both operand types;
 * otherwise the head is returned as is. execbody must run before any closure, because it defines
 * Type and the names the closures look up.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{

	public class RuleClosure5:ClosureAtom
	{
		/// <summary>
		/// Holds the branch bodies for the if built in EnumerateMatches; ifinternalfunction calls
		/// back with label 2143 or 2144, and any other label returns null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable value = null;
            
			switch (label)
			{
			
				case 2143: 
					value =  env.lookupVariable(TranslatorSymbols.TypeSymbol); 
					break;
				
				case 2144: 
					// Calls the CalcType closure with no arguments and stores its result in Type,
					// so later reads of Type see the computed value.
					value =  env.setVariable(TranslatorSymbols.TypeSymbol, env.lookupVariable(TranslatorSymbols.CalcType).apply(Compound.nil, null, globals)); 
					break;

			}

			return value;
		}
		/// <summary>
		/// Accepts exactly one argument and binds it to Tl in a new frame; an empty list, or two or
		/// more arguments, yield the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
            
			Frame cframe = PairFrame.nil;
            
			//VALIDATIONS
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				//UNPACKING
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.Tl, (Flowable) exp.car)); exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Builds TryToContractOp(Self, AssignOperator(LeftSide, ShiftLeftOperator(LeftSide,
		/// RightSide))), making each argument list by consing onto nil, stores it as Result, and
		/// forces it before RunQuery reads it. For a relation built from (a b), Result is that call
		/// over a and b.
		/// </summary>
		public Flowable PrepareJoinStream( Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslatorSymbols.ResultSymbol,  env.lookupVariable(TranslatorSymbols.TryToContractOp).apply( env.lookupVariable(TranslatorSymbols.SelfSymbol).cross(Compound.consFunc,  env.lookupVariable(TranslatorSymbols.AssignOperator).apply( env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,  env.lookupVariable(TranslatorSymbols.ShiftLeftOperator).apply( env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc,  env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals))).forceAllSolutions();


			return RunQuery(env, globals);
		}
		public Flowable RunQuery( Environment env, Globals globals)
		{
			// Only the head of the Result stream is examined; any further solutions are ignored.
			Sexp expr = env.lookupVariable(TranslatorSymbols.ResultSymbol).getHead();
			Flowable solution = null;
            
			Frame cframe = PairFrame.nil;
			// A head of the form (PercentShiftLeftAssign l r) is rebuilt with casts; anything else
			// is bound to X and returned unchanged.
			if ((solution = MatchFunctorPattern(expr, cframe, env, globals)) != KStream.theEmptyStream)
				return BuildPairQuery(env.adjoin((Frame) solution.getHead()), globals);
			else if ((solution = BindResult(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
            {
				env = env.adjoin((Frame) solution.getHead());
				return  env.lookupVariable(TranslatorSymbols.XSymbol);
                
            }
			return Globals.FALSE;
		}
		/// <summary>
		/// Binds X to the expression without any check, so every input is accepted.
		/// </summary>
		public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslatorSymbols.XSymbol, (Flowable) expr));
			return cframe;
		}
		/// <summary>
		/// Looks up each original operand's type through GetTypeSymbol and stores the results as
		/// LeftType and RightType. It then returns PercentShiftLeftAssign(l,
		/// GeneratedCastCs(Arrow(LeftType), Arrow(RightType), r)), where l and r are the operands
		/// bound by BindTwoArguments. Only r is wrapped in the cast; l passes through unchanged.
		/// </summary>
		public Flowable BuildPairQuery( Environment env, Globals globals)
		{
            
			((Sexp)env.defineVariable(TranslatorSymbols.LeftType,  env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply( env.lookupVariable(TranslatorSymbols.LeftSide).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals))).forceAllSolutions(); 
			((Sexp)env.defineVariable(TranslatorSymbols.RightType,  env.lookupVariable(TranslatorSymbols.GetTypeSymbol).apply( env.lookupVariable(TranslatorSymbols.RightSide).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals))).forceAllSolutions(); 
            
			return  env.lookupVariable(TranslatorSymbols.PercentShiftLeftAssign).apply( env.lookupVariable(TranslatorSymbols.LeftSideR).cross(Compound.consFunc,  env.lookupVariable(TranslatorSymbols.GeneratedCastCs).apply( env.lookupVariable(TranslatorSymbols.ArrowOperator).apply( env.lookupVariable(TranslatorSymbols.LeftType).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc,  env.lookupVariable(TranslatorSymbols.ArrowOperator).apply( env.lookupVariable(TranslatorSymbols.RightType).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).cross(Compound.consFunc,  env.lookupVariable(TranslatorSymbols.RightSideR).cross(Compound.consFunc, (Flowable) Compound.nil))), null, globals).cross(Compound.consFunc, (Flowable) Compound.nil)), null, globals);
		}
		/// <summary>
		/// WfeHelper.wfeFunctorCheckExpression gives null when exp is not headed by
		/// PercentShiftLeftAssign; on success the cdr, which is the argument list, goes to
		/// BindTwoArguments.
		/// </summary>
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			//VERIFYING
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,  TranslatorSymbols.PercentShiftLeftAssign)) != null)
                return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);            
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding the first to LeftSideR and the second to
		/// RightSideR in the given frame; any other count yields the empty stream, so RunQuery
		/// falls back to X.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            
			//LENGHT COMPUTATION
			if (exp.Length() == 2)
			{
				//UNPACKING
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSideR, (Flowable) exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSideR, (Flowable) exp.car)); exp = exp.cdr;
                return cframe;
            }
			
			return KStream.theEmptyStream;
            
		}
		/// <summary>
		/// Wraps a call to GetExpType in a compound, passes it with the LeftSide value to
		/// MUtils.theexecuting, and applies the result with no arguments; this is the body of the
		/// CalcType closure.
		/// </summary>
		public Flowable ExecuteClauseBody( Environment env, Globals globals)
		{
			return MUtils.theexecuting(new Compound(TranslatorSymbols.GetExpType, Compound.nil),  env.lookupVariable(TranslatorSymbols.LeftSide)).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Tests Type with the null predicate and flatmaps the outcome into ifmethod: label 2144
		/// computes and stores the type through CalcType, and label 2143 returns the stored one.
		/// Which outcome picks which label is settled inside ifinternalfunction.
		/// </summary>
		public Flowable EnumerateMatches( Environment env, Globals globals)
		{
            
			return  env.lookupVariable(TranslatorSymbols.NullPredicate).apply( env.lookupVariable(TranslatorSymbols.TypeSymbol).cross(Compound.consFunc, (Flowable) Compound.nil), null, globals).flatmap(new ifinternalfunction(2144,2143, this, env, globals));
		}
		private int closureid = 0;
		public RuleClosure5(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid: 2 is the translator bound as Trans and takes one argument,
		/// while 1 (CalcType) and 0 (GetExpType) take none. Each case adjoins the bound frame, or
		/// an empty one, to the captured environment before running its body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable value = null;
			Flowable solutions= null;
            
			switch (closureid)
            
			{
			
				case 2: 
				{
					if ((solutions=BindSingleArgument(args,  env, globals)) != KStream.theEmptyStream)
						value = PrepareJoinStream( env.adjoin((Frame) solutions.getHead()), globals);
					break;
				}
				
				case 1: 
				{
					if (args == Compound.nil)
					{
						solutions = PairFrame.nil;
						value = ExecuteClauseBody( env.adjoin((Frame) solutions.getHead()), globals);
					}
					else
						solutions = KStream.theEmptyStream;
					break;
				}
				
				case 0: 
				{
					if (args == Compound.nil)
					{
						solutions = PairFrame.nil;
						value = EnumerateMatches( env.adjoin((Frame) solutions.getHead()), globals);
					}
					else
						solutions = KStream.theEmptyStream;
					break;
				}

			}
            
			// When the arguments did not fit, an exp equal to CallXOperator yields the empty
			// stream and any other symbol is returned as is. Anything else raises
			// UnknownErrorException, with "Out of the language" as the message when exp is null.
			if (solutions == KStream.theEmptyStream)
			{
				if (exp == TranslatorSymbols.CallXOperator)
					value = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					value = exp;
				else
					throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			}
            
			return value;
		}
	}
	
	/// <summary>
	/// Type constructor for the ShiftLeftAssignOperator form; each instance is registered under
	/// VjExpression, and its body installs the per-instance closures.
	/// </summary>
	public class RelationConstructor:TypeConstructor
	{
		/// <summary>
		/// Declares the VjExpression type in env before binding the functor to a new constructor,
		/// which also binds VjExpression to itself.
		/// </summary>
		public static Flowable DeclareRelation(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(TranslatorSymbols.VjExpression);
            
			return env.defineVariable(functor, new RelationConstructor(env, globals));
		}
		/// <summary>
		/// InitializeRelation runs first so that Type (set to nil) and GetExpType exist; CalcType
		/// and Trans are defined afterwards, and all three capture the same env.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			InitializeRelation(env, globals).forceAllSolutions();
			env.defineVariable(TranslatorSymbols.CalcType, new RuleClosure5(1, env, globals));
			env.defineVariable(TranslatorSymbols.Trans, new RuleClosure5(2, env, globals));
		}
		public Flowable InitializeRelation( Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslatorSymbols.TypeSymbol, (Flowable) Compound.nil)).forceAllSolutions();
            
			return env.defineVariable(TranslatorSymbols.GetExpType, new RuleClosure5(0, env, globals));
		}
		/// <summary>
		/// Accepts exactly two operands, binding the first to LeftSide and the second to RightSide;
		/// for (x y) the frame is LeftSide=x, RightSide=y, and any other length gives the empty
		/// stream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
            
			//LENGHT COMPUTATION
			if (exp.Length() == 2)
			{
				//UNPACKING
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.LeftSide, (Flowable) exp.car)); exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(TranslatorSymbols.RightSide, (Flowable) exp.car)); exp = exp.cdr;
				return cframe;
			}
            
			return KStream.theEmptyStream;
            
		}
		/// <summary>
		/// Stores the environment and globals, marks the instance's type as VjExpression, and binds
		/// that name to the instance in e.
		/// </summary>
		public RelationConstructor(Environment e, Globals g):base(TranslatorSymbols.ShiftLeftAssignOperator)
		{
			env = e;
			globals = g;
			type = TranslatorSymbols.VjExpression;
			e.defineVariable(TranslatorSymbols.VjExpression, this);
		}
	}
}
