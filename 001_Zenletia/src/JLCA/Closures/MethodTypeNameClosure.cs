/*
 * Routes a no-argument call to one of four method-type name accessors, picked by the id from
 * construction. For an empty argument list, apply extends its captured environment and the
 * matching Call helper applies the accessor to the value bound to PThis. Any arguments make the
 * call fail, and apply answers from the call expression instead.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	
	public class MethodTypeNameClosure:ClosureAtom
	{
		/// <summary>
		/// Chooses the helper: 0 CallGetCompleteName, 1 CallGetCompleteNameFirstOccurence, 2
		/// CallGetPath, 3 CallGetType. These match the ids MethodTypeConstructor.execbody assigns;
		/// other values reach no case and null is returned.
		/// </summary>
		private int closureid = 0;
		public MethodTypeNameClosure( int cid, Environment env, Globals 
			globals):base(env){closureid = cid;}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable value = null;
			Flowable localBranch = null;
			switch(this.closureid)
			{
				// A non-empty args sets localBranch to the empty stream, and that is the only
				// signal the fallback below checks.
				case 3: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetType(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 2: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetPath(this.env.adjoin((Frame)localBranch.getHead()),globals);
							  }
						   else
						     localBranch = KStream.theEmptyStream;
						   break;
				case 1: if(args == Compound.nil) 
							 {
							  localBranch = PairFrame.nil;
							  value = CallGetCompleteNameFirstOccurence(this.env.adjoin((Frame)localBranch.getHead()),globals);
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
			// The nested else clauses attach to the inner if. After a failed call, the
			// call-operator symbol gives the empty stream and another SymbolAtom is returned
			// unchanged. Anything else, null included, raises UnknownErrorException.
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
		/// The accessor is applied with a null expression to the value PThis resolves to, combined
		/// with Compound.nil through cross and Compound.consFunc.
		/// </summary>
		public Flowable CallGetType(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetType).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetPath(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetPath).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetCompleteNameFirstOccurence(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetCompleteNameFirstOccurence).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
		public Flowable CallGetCompleteName(Environment env,Globals globals){ return (Flowable) env.lookupVariable(SymbolNames.CMethodTypeGetCompleteName).apply(env.lookupVariable(SymbolNames.PThis).cross(Compound.consFunc,Compound.nil),null,globals);}
		
	}
}
