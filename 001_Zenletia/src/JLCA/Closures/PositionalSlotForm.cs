/*
 * Routes a no-argument call to the member-type IsInClass or IsInInterface predicate, picked by the
 * construction id, and otherwise answers from the call expression. It works the same way as
 * MethodTypePredicateClosure but looks up CMemberType symbols.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	
	public class PositionalSlotForm:ClosureAtom
	{
		/// <summary>
		/// 0 selects CallIsInClass and 1 selects CallIsInInterface; other ids leave value null.
		/// </summary>
		private int closureid = 0;
		public PositionalSlotForm(int cid,Environment env, Globals 
			globals):base(env){closureid = cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable value = null;
			Flowable localBranch = null;
			switch(this.closureid)
			{
				// Each predicate runs only for an empty argument list, against the value bound to
				// PThis in the captured environment.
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
			// After rejected arguments, the call-operator symbol maps to the empty stream, a
			// SymbolAtom maps to itself, and anything else raises UnknownErrorException.
			if(localBranch == KStream.theEmptyStream)
			if(exp == SymbolNames.CallXOperator)
				value = KStream.theEmptyStream;
			else if(exp is SymbolAtom)
				      value = exp;
				   else
					 throw new UnknownErrorException(exp == null?"Out of the language":exp.ToString());
			return value;
		}
		
		public Flowable CallIsInInterface(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMemberTypeIsInInterface).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallIsInClass(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMemberTypeIsInClass).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
	}
}
