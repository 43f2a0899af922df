/*
 * Dispatches a no-argument call to one of four member-type accessor functions, chosen by the id
 * given at construction. When the argument list is empty, apply extends the captured environment
 * and a Call helper looks up the accessor by its symbol name and applies it to the value bound to
 * PThis. When arguments are present, the call is rejected and apply answers from the call
 * expression instead.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	
	public class IndexedSymbolForm:ClosureAtom
	{
		/// <summary>
		/// Selects the helper in apply: 0 CallGetCompleteName, 1 CallGetPath, 2 CallGetType, 3
		/// CallGetClassType. An id outside 0–3 matches no case, so apply returns null.
		/// </summary>
		private int closureid = 0;
		public IndexedSymbolForm(int cid,Environment env, Globals 
			globals):base(env){closureid = cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable value = null;
			Flowable localBranch = null;
			switch(this.closureid)
			{
				// Only an empty argument list is accepted. Any other list sets localBranch to the
				// empty stream, and that is what sends control to the fallback below.
				case 3: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetClassType(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 2: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetType(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 1: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetPath(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 0: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetCompleteName(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
			}
			// The else clauses pair with the inner if, so this chain runs only after a rejected
			// call. The call-operator symbol yields the empty stream, any other SymbolAtom is
			// returned as is, and every other expression throws.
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
		/// Each helper applies its accessor with a null expression to the value PThis resolves to,
		/// combined with Compound.nil through cross and Compound.consFunc, and casts the result to
		/// Flowable.
		/// </summary>
		public Flowable CallGetClassType(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMemberTypeGetClassType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetType(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMemberTypeGetType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetPath(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMemberTypeGetPath).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetCompleteName(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMemberTypeGetCompleteName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
	}
}
