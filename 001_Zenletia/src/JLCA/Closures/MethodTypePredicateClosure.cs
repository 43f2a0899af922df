/*
 * Routes a no-argument call to the method-type IsInClass or IsInInterface predicate, selected by
 * the id given at construction. An empty argument list runs the matching Call helper against the
 * value bound to PThis; otherwise apply falls back on the call expression.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	
	public class MethodTypePredicateClosure:ClosureAtom
	{
		/// <summary>
		/// 0 reaches CallIsInClass and 1 reaches CallIsInInterface, as
		/// MethodTypeConstructor.execbody assigns. Any other id falls through and apply returns
		/// null.
		/// </summary>
		private int closureid = 0;
		public MethodTypePredicateClosure(int cid,Environment env, Globals 
			globals):base(env){closureid = cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable value = null;
			Flowable localBranch = null;
			switch(this.closureid)
			{
				case 1: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallIsInInterface(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 0: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallIsInClass(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
			}
			// This is reached only when arguments were given. The call-operator symbol gives the
			// empty stream, a SymbolAtom is echoed back, and anything else throws.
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
		/// The predicate's result is cast to Flowable and returned as is.
		/// </summary>
		public Flowable CallIsInInterface(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeIsInInterface).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallIsInClass(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeIsInClass).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
	}
}
