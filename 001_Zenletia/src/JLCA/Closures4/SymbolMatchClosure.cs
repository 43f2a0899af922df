/*
 * Runs two one-argument closures that test their argument against a fixed symbol and, on a match,
 * call a zero-argument function found by name. Id 1 accepts Csharp and calls PercentNull; id 0
 * accepts Vb7 and calls PercentNothing. The matchers return the empty frame on success and the
 * empty stream on failure, which apply treats as no match and resolves from exp.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using TypedSexp = Zenletia.Kablok.Runtime.parser.sexpressions.TypedExpression;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures4
{
	public class SymbolMatchClosure:ClosureAtom
	{
		public Flowable MatchTypedSymbolHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
				if (exp.cdr == Compound.nil)
				{
					// The argument matches if it equals Csharp itself or is a typed expression
					// wrapping Csharp; anything else, or a list of other than one element, is no
					// match, and the frame adds no bindings.
					if (!((Sexp) exp.car).equalp((Sexp) SymbolNames.Csharp))
						if (!exp.car.typedExpressionp() || !((TypedSexp) exp.car).getExpression().equalp((Sexp) SymbolNames.Csharp))
							return KStream.theEmptyStream;
					
					return frame;
				}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable InvokeSymbolTail(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.PercentNull).apply(Compound.nil, null, globals);
		}
		
		public Flowable MatchTypedSymbolTail(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((System.Object) exp != (System.Object) Compound.nil)
				if (exp.cdr == Compound.nil)
				{
					if (!((Sexp) exp.car).equalp((Sexp) SymbolNames.Vb7))
						if (!exp.car.typedExpressionp() || !((TypedSexp) exp.car).getExpression().equalp((Sexp) SymbolNames.Vb7))
							return KStream.theEmptyStream;
					
					return frame;
				}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable InvokeSymbolHead(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.PercentNothing).apply(Compound.nil, null, globals);
		}
		
		private int closureid = 0;
		
		public SymbolMatchClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tem = null;
			switch (closureid)
			{
				
				case 1:
					tem = this.MatchTypedSymbolHead(args, env, globals);
					if (tem != KStream.theEmptyStream)
						result = this.InvokeSymbolTail(env.adjoin(tem.getHead()), globals);
					break;
				
				
				case 0:
					tem = this.MatchTypedSymbolTail(args, env, globals);
					if (tem != KStream.theEmptyStream)
						result = this.InvokeSymbolHead(env.adjoin(tem.getHead()), globals);
					break;
				
				}
			// An id other than 0 or 1 leaves tem null, so apply returns null; a failed match is
			// resolved from exp: the CallXOperator marker gives the empty stream, another symbol
			// is returned itself, anything else throws.
			if (tem == KStream.theEmptyStream)
				if (exp == SymbolNames.CallXOperator)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new UnknownErrorException(((System.Object) exp == null)?"Out of the language":exp.ToString());
			
			return result;
		}
	}
}
