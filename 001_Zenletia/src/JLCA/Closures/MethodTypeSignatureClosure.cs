/*
 * Routes a no-argument call to one of four method-type signature accessors, chosen by the
 * construction id. With an empty argument list, apply extends the captured environment and the
 * matching Call helper applies the accessor to the value bound to PThis. With arguments, the call
 * fails and apply answers from the call expression.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	
	public class MethodTypeSignatureClosure:ClosureAtom
	{
		/// <summary>
		/// Ids follow MethodTypeConstructor.execbody: 0 CallGetClassType, 1 CallGetOriginalParams,
		/// 2 CallGetRefParams, 3 CallGetInterface. Any other id leaves value null.
		/// </summary>
		private int closureid = 0;
		public MethodTypeSignatureClosure(int cid,Environment env, Globals 
			globals):base(env){closureid = cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable value = null;
			Flowable localBranch = null;
			switch(this.closureid)
			{
				// For example, id 3 with args nil looks up CMethodTypeGetInterface and returns its
				// result, while id 3 with a non-empty args skips the helper entirely.
				case 3: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetInterface(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 2: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetRefParams(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 1: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetOriginalParams(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 0: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetClassType(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
			}
			// The else clauses bind to the inner if, so this chain runs only on a failed call. The
			// call-operator symbol yields the empty stream and another SymbolAtom is returned
			// itself. Any other expression throws UnknownErrorException, with a fixed message when
			// exp is null.
			if(localBranch == KStream.theEmptyStream)
			if(exp == SymbolNames.CallXOperator)
				value = KStream.theEmptyStream;
			else if(exp is SymbolAtom)
				      value = exp;
				   else
					 throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return value;
		}
		
		/// <summary>
		/// The accessor is applied with a null expression to the value PThis resolves to, joined
		/// with Compound.nil via cross and Compound.consFunc, and the result is cast to Flowable.
		/// </summary>
		public Flowable CallGetInterface(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetInterface).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetRefParams(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetRefParams).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetOriginalParams(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetOriginalParams).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetClassType(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetClassType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
	}
}
