/*
 * Builds a condition from environment variables and feeds it to two handle lookups in ifmethod; it
 * also routes single-keyword calls through PercentId. Closure id 0 applies IsEqual to
 * ContextClassification and MethodName, and a non-false result is passed on unchanged. A false
 * result leads to a second IsEqual against ConstructorName, and a symbolic result at either step
 * throws. The resulting stream is flatmapped through an ifinternalfunction with labels 2012 and
 * 2011. ifmethod turns these into a StGetConstructorHandle call on CurrentClassName and
 * ParametersList, or a GetHandle call built with MUtils.theexecuting on CurrentClassRef. Ids 2 and
 * 1 accept one argument equal to Csharp or Vb7 and apply PercentId to the matching Markers
 * expression.
 */
using System;
namespace Zenletia.JLCA.Closures4
{
	
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	
	public class ConditionalReducer: ClosureAtom
	{
		private int closureid = 0;
		
		public  ConditionalReducer(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable  ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			switch (label)
			{
				
				case 2011: 
					// Builds the one-element compound (GetHandle), hands it with CurrentClassRef
					// to MUtils.theexecuting, and applies the returned value with no arguments.
					// CurrentClassRef is the value that ArgumentBindingClosure id 3 returns.
					result = MUtils.theexecuting(new Compound(SymbolNames.GetHandle, Compound.nil), env.lookupVariable(SymbolNames.CurrentClassRef)).apply(Compound.nil, null, globals); 
					 break;
				
				case 2012: 
					// ParametersList and ContextClassification are the variables that
					// ArgumentBindingClosure ids 1 and 2 set. This lookup and EvaluateCondition
					// see those values only through a shared environment.
					result = env.lookupVariable(SymbolNames.StGetConstructorHandle).apply(env.lookupVariable(SymbolNames.CurrentClassName).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ParametersList).cross(Compound.consFunc, Compound.nil)), null, globals); 
					 break;
				
			}
			return result;
		}
		
		public Flowable  CheckConsequentKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil)))
			{
				// Accepts only a single argument equal to Csharp, or a typed expression whose
				// inner expression equals Csharp. For example, (Vb7) or (Csharp x) gives
				// KStream.theEmptyStream.
				if ((!(exp.car.equalp(SymbolNames.Csharp))) && ((!(exp.car.typedExpressionp())) || (!(exp.car.getExpression().equalp(SymbolNames.Csharp)))))
					return KStream.theEmptyStream;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  ApplyConsequent(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.PercentId).apply(Markers.ConsequentExpression.cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable  CheckAlternativeKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil)))
			{
				// Mirrors CheckConsequentKeyword, with Vb7 in place of Csharp.
				if ((!(exp.car.equalp(SymbolNames.Vb7))) && ((!(exp.car.typedExpressionp())) || (!(exp.car.getExpression().equalp(SymbolNames.Vb7)))))
					return KStream.theEmptyStream;
				return frame;
			}
			return KStream.theEmptyStream;
		}
		public Flowable  ApplyAlternative(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.PercentId).apply(Markers.AlternativeExpression.cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable  EvaluateCondition(Environment env, Globals globals)
		{
			Flowable condition = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolNames.MethodName).cross(Compound.consFunc, Compound.nil)), null, globals);
			// The order, env then globals, must match the casts in call, which read state[0] as
			// Environment and state[1] as Globals.
			System.Object[] state = new System.Object[]{env, globals};
			// Label 1 sends each solution of the MethodName test to ReduceConstantCondition
			// through call.
			return condition.flatmap(new GenericInternalFunction(this, 1, state)).flatmap(new ifinternalfunction(2012, 2011, this, env, globals));
		}
		
		public Flowable  ReduceConditionValue(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
				throw new UnknownErrorException("Condition not reducible to constant");
			
			// Compared by identity with Globals.FALSE, so both branches return arg itself; the
			// only real effect is rejecting symbolic values.
			if (((System.Object) arg == (System.Object) Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
				return arg;
		}
		
		public Flowable  ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
				throw new UnknownErrorException("Condition not reducible to constant");
			
			// Only a false MethodName test triggers the ConstructorName test, whose solutions pass
			// through call label 0 to ReduceConditionValue. For example, if ContextClassification
			// equals MethodName, that IsEqual result is returned directly and ConstructorName is
			// never consulted.
			if (((System.Object) arg == (System.Object) Globals.FALSE))
			{
				Flowable condition = env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.ContextClassification).cross(Compound.consFunc, env.lookupVariable(SymbolNames.ConstructorName).cross(Compound.consFunc, Compound.nil)), null, globals);
				System.Object[] state = new System.Object[]{env, globals};
				return condition.flatmap(new GenericInternalFunction(this, 0, state));
			}
			else
				return arg;
		}
		
		public override Flowable  call(int label, System.Object[] state, Sexp arg)
		{
			Flowable result = null;
			// Labels other than 0 and 1 leave result null.
			switch (label)
			{
				
				case 0: 
				{
					result = ReduceConditionValue(arg, (Environment) state[0], (Globals) state[1]);
					 break;
				}
				
				case 1: 
				{
					result = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
					 break;
				}
				
			}
			return result;
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch (closureid)
			{
				
				case 2: 
					aux = CheckConsequentKeyword(args, env, globals);
					if ((System.Object) aux != (System.Object) KStream.theEmptyStream)
						result = ApplyConsequent(env.adjoin(((Frame) aux.getHead())), globals);
					 break;
				
				case 1: 
					aux = CheckAlternativeKeyword(args, env, globals);
					if ((System.Object) aux != (System.Object) KStream.theEmptyStream)
						result = ApplyAlternative(env.adjoin(((Frame) aux.getHead())), globals);
					break;
				
				case 0: 
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						aux = PairFrame.nil;
						result = EvaluateCondition(env.adjoin(((Frame) aux.getHead())), globals);
					}
					else
						aux = KStream.theEmptyStream;
					 break;
				
			}
			// Same fallback as the other closures: the CallXOperator object gives the empty
			// stream, other symbols come back unchanged, and anything else throws.
			if ((System.Object) aux == (System.Object) KStream.theEmptyStream)
			{
				if ((System.Object) exp == (System.Object) SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((System.Object) exp) == null?"Out of the language":exp.ToString());
			}
			return result;
		}
	}
}
