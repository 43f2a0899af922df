/*
 * Implements three numbered closures created by PairConstructor, where the id given at
 * construction picks the argument pattern and body that apply runs. Ids 1 and 2 accept a
 * one-element argument list naming a fixed symbol and then apply a looked-up function to Value. Id
 * 0 accepts no arguments and passes the IsNull result on Type to an ifinternalfunction whose two
 * labels lead back into ifmethod.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures4
{
	public class ListClosure : ClosureAtom
	{
		/// <summary>
		/// Called back with one of the labels ApplyFlatMapState hands to ifinternalfunction: 1935
		/// reads Type as it stands, and 1936 stores into Type the result of calling CalcType with
		/// no arguments. Any other label yields null.
		/// </summary>
		public override Flowable ifmethod(int label,Environment env,Globals globals)
		{
			Flowable res = null;
			switch(label)
			{
				case 1935:
					res = env.lookupVariable(SymbolNames.Type);
					break;
				case 1936:
					res = env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.CalcType).apply(Compound.nil, null, globals));
					break;
			}
			return res;
		}
		
		private int closureid = 0;
		public ListClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		
		/// <summary>
		/// Succeeds with an empty frame only for a one-element list whose element is the Csharp
		/// symbol or a typed expression wrapping it. For example, (Csharp) gives PairFrame.nil,
		/// while () or (Csharp x) gives the empty stream.
		/// </summary>
		public Flowable MatchConsHead(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if(!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				if(!exp.car.equalp(SymbolNames.Csharp))
					if(!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolNames.Csharp)))
						return KStream.theEmptyStream;
				return res;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ApplyCrossCons(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.PercentCharValue).apply(env.lookupVariable(SymbolNames.Value).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Same test as MatchConsHead, keyed on Vb7.
		/// </summary>
		public Flowable MatchTailHead(Compound exp, Environment env, Globals globals)
		{
			Frame res = PairFrame.nil;
			if(!(exp == Compound.nil) && exp.cdr == Compound.nil)
			{
				if(!exp.car.equalp(SymbolNames.Vb7))
					if(!(exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolNames.Vb7)))
						return KStream.theEmptyStream;
				return res;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable ApplyCrossConsTail(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.PercentCharLiteral).apply(env.lookupVariable(SymbolNames.Value).cross(Compound.consFunc, Compound.nil), null, globals);
		}
		
		public Flowable ApplyFlatMapState(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(1936, 1935, this, env, globals));
		}
		
		/// <summary>
		/// For (a b) under id 2, MatchConsHead fails, so the fallback runs: CallXOperator as exp
		/// gives the empty stream, a symbol exp is returned unchanged, and anything else, null
		/// included, raises UnknownErrorException.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp, Globals globals)
		{
			Flowable r = null;
			Flowable s = null;
			switch(closureid)
			{
				case 2:
					s = MatchConsHead(args, env, globals);
					if(s != KStream.theEmptyStream)
						r = ApplyCrossCons(env.adjoin((Frame)s.getHead()), globals);
					break;
				case 1:
					s = MatchTailHead(args, env, globals);
					if(s != KStream.theEmptyStream)
						r = ApplyCrossConsTail(env.adjoin((Frame)s.getHead()), globals);
					break;
				case 0:
					// Id 0 takes no arguments, so its frame is the empty PairFrame.nil adjoined to
					// the closure's environment.
					if(args == Compound.nil)
					{
						s = PairFrame.nil;
						r = ApplyFlatMapState(env.adjoin((Frame)s.getHead()), globals);
					}
					else
						s = KStream.theEmptyStream;
					break;
			}
			if(s == KStream.theEmptyStream)
				if(exp == SymbolNames.CallXOperator)
					r = KStream.theEmptyStream;
				else
					if(exp is SymbolAtom)
						r = exp;
					else
						throw new UnknownErrorException(exp == null?"Out of the language": exp.ToString());
			return r;
		}
	}
}
