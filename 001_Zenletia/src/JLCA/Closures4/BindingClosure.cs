/*
 * Implements the closures that RecordTypeConstructor2 binds as GetExpType (id 0), CalcType (id 1)
 * and Trans (id 2). CalcType takes no arguments and Trans takes exactly one but binds nothing;
 * both return Compound.nil. GetExpType takes no arguments and applies the IsNull closure to the
 * current Type value. It flatmaps the result through an ifinternalfunction built with this object
 * and labels 2014 and 2013, the two labels ifmethod handles: one stores CalcType's result into
 * Type, the other reads Type back.
 */
using System;
namespace Zenletia.JLCA.Closures4
{
	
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
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	
	public class BindingClosure: ClosureAtom
	{
		private int closureid = 0;
		
		public  BindingClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable  ifmethod(int label, Environment env, Globals globals)
		{
			Flowable result = null;
			// Labels other than 2013 and 2014 leave result null.
			switch (label)
			{
				
				case 2013: 
					result = env.lookupVariable(SymbolNames.Type); 
					 break;
				
				case 2014: 
					// CalcType is applied with an empty argument list and a null exp. While
					// CalcType is the BindingClosure(1) that RecordTypeConstructor2 binds, this
					// yields Compound.nil, so Type is reset to the empty list.
					result = env.setVariable(SymbolNames.Type, env.lookupVariable(SymbolNames.CalcType).apply(Compound.nil, null, globals)); 
					 break;
				
			}
			return result;
		}
		
		public Flowable  SingleArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Checks arity only: (x) yields an empty frame and x is discarded, while () or (x y)
			// yields KStream.theEmptyStream.
			if ((((System.Object) exp != (System.Object) Compound.nil) && ((System.Object) exp.cdr == (System.Object) Compound.nil)))
			{
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable  ReturnNilFirst(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		public Flowable  ReturnEmptyList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		
		public Flowable  ExpandPairs(Environment env, Globals globals)
		{
			// Type is looked up each time this runs, so it sees the value most recently stored by
			// DefineTypeSymbols or by ifmethod label 2014. The value is combined with Compound.nil
			// through Compound.consFunc to form the argument list for IsNull.
			return env.lookupVariable(SymbolNames.IsNull).apply(env.lookupVariable(SymbolNames.Type).cross(Compound.consFunc, Compound.nil), null, globals).flatmap(new ifinternalfunction(2014, 2013, this, env, globals));
		}
		
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable aux = null;
			switch (closureid)
			{
				
				case 2: 
					aux = SingleArgumentFrame(args, env, globals);
					if ((System.Object) aux != (System.Object) KStream.theEmptyStream)
						result = ReturnNilFirst(env.adjoin(((Frame) aux.getHead())), globals);
					 break;
				
				case 1: 
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						aux = PairFrame.nil;
						result = ReturnEmptyList(env.adjoin(((Frame) aux.getHead())), globals);
					}
					else
						aux = KStream.theEmptyStream;
					break;
				
				case 0: 
					if ((System.Object) args == (System.Object) Compound.nil)
					{
						aux = PairFrame.nil;
						result = ExpandPairs(env.adjoin(((Frame) aux.getHead())), globals);
					}
					else
						aux = KStream.theEmptyStream;
					 break;
				
			}
			// Same fallback as ArgumentBindingClosure.apply. The CallXOperator object gives the
			// empty stream, other symbols come back unchanged, and anything else throws.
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
