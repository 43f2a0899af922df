/*
 * Four native procedures share one class, chosen by an integer id. apply checks the shape of the
 * argument list, binds the operands under fixed symbol names in a new frame, then calls a
 * procedure looked up in the environment with the value of PThis placed in front. When the shape
 * does not match, the binder returns KStream.theEmptyStream and apply answers from exp instead.
 */
namespace Zenletia.JLCA.Closures
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    
	
	


    /// <summary>
    /// closureid picks the binder and forwarder pair that apply uses; only ids 0 to 3 have a case.
    /// </summary>
    public class LetClosure : ClosureAtom { private int closureid = 0;

        public LetClosure(int cid, Environment env, Globals globals) : base(env) {
            
            closureid = cid;
            
        }
        
        
        /// <summary>
        /// Accepts exactly two operands: (h n) has Length() 2, so PHandle is bound to h and Name to
        /// n, while (a b c) returns theEmptyStream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	if (exp.Length() == 2) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.PHandle, exp.car ));
	exp = exp.cdr; //CDR(TL(EXPR))
	
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	exp = exp.cdr; //CDR(TL(TL(EXPR)))
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// PHandle and Name come from the adjoined frame, while PThis is read from the captured
        /// environment. The three are chained with cross and Compound.consFunc onto Compound.nil,
        /// in that order, and passed to CSymbolTableManagerGetMethodByName with a null exp.
        /// </summary>
        public Flowable ApplyConsThree(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetMethodByName).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.PHandle).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil))), null, globals);
	}
        
        /// <summary>
        /// Uses the same two-operand rule and bindings as BindTwoArguments.
        /// </summary>
        public Flowable BindOperands(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	if (exp.Length() == 2) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.PHandle, exp.car ));
	exp = exp.cdr; //CDR(TL(EXPR))
	
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	exp = exp.cdr; //CDR(TL(TL(EXPR)))
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// Sends the same three values, in the same order, to
        /// CSymbolTableManagerGetComplexMethodHandle.
        /// </summary>
        public Flowable ApplyOperands(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetComplexMethodHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.PHandle).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil))), null, globals);
	}
        
        public Flowable BindArguments(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	if (exp.Length() == 2) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.PHandle, exp.car ));
	exp = exp.cdr; //CDR(TL(EXPR))
	
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	exp = exp.cdr; //CDR(TL(TL(EXPR)))
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// Sends the same three values to CSymbolTableManagerGetComplexConstructorHandle.
        /// </summary>
        public Flowable ApplyLists(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetComplexConstructorHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.PHandle).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil))), null, globals);
    }
        
        /// <summary>
        /// Accepts exactly one operand: (n) binds Name to n, while () fails the nil test and (a b)
        /// fails the cdr test.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	if ((exp !=  Compound.nil)&& (exp.cdr == Compound.nil )) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// Id 0 binds no PHandle, so only PThis and Name are sent, to
        /// CSymbolTableManagerGetConstructorHandle.
        /// </summary>
        public Flowable ApplySingleList(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetConstructorHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil)), null, globals);
    }
        
        /// <summary>
        /// Forwarding happens only after a match, with the head of the new frame adjoined onto the
        /// captured env. An id outside 0 to 3 runs no case, so addition stays null and null is
        /// returned.
        /// </summary>
        public override Flowable apply(Compound args,  Flowable exp, Globals globals) { 
	Flowable result = null; //NEW 
	Flowable addition = null; //NEW-ADITTION(1)
	
	switch (closureid)
	{
	
	case 3: 
	addition = BindTwoArguments(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplyConsThree( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	case 2: 
	addition = BindOperands(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplyOperands( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	case 1: 
	addition = BindArguments(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplyLists( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	case 0: 
	addition = BindSingleArgument(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplySingleList( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	}
	
	// On a mismatch, CallXOperator as exp yields an empty stream and any other symbol atom is
	// returned as is. Everything else, null included, throws UnknownErrorException.
	if (addition == KStream.theEmptyStream) //CHECK-ADDITION 
		if (exp == SymbolNames.CallXOperator)
			result = KStream.theEmptyStream;
		else if (exp is SymbolAtom)
			result = exp;
		else throw new UnknownErrorException((exp == null) ? "Out of the language" : exp.ToString());
	
	return result; //POST-SUMMARY 
	
}
}
}
