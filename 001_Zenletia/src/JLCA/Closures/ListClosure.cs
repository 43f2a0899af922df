/*
 * A second closure class selected by id, with three argument shapes: one operand (ids 1 and 3),
 * two operands (id 2) or none (id 0). Each match binds the operands into a frame, adjoins it to
 * the captured environment, and forwards PThis plus the bound values to a procedure looked up
 * there. A mismatch falls back on exp just as LetClosure.apply does.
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
    /// closureid is fixed at construction and selects the case in apply.
    /// </summary>
    public class ListClosure : ClosureAtom { private int closureid = 0;

        public ListClosure(int cid, Environment env, Globals globals) : base(env) {
            
            closureid = cid;
            
        }
        
        
        /// <summary>
        /// (n) binds Name to n; () or a longer list returns theEmptyStream.
        /// </summary>
        public Flowable BindOneArgument(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	
	if ((exp !=  Compound.nil)&& (exp.cdr == Compound.nil )) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// Sends PThis then Name to CSymbolTableManagerGetMethodHandle, with PThis found in the
        /// captured environment rather than in the new frame.
        /// </summary>
        public Flowable ApplyOneArgument(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetMethodHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil)), null, globals);
	}
        /// <summary>
        /// Two operands bind ClassHandle and Name, so (c n) gives ClassHandle c and Name n; any
        /// other length returns theEmptyStream.
        /// </summary>
        public Flowable BindTwoParameters(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	if (exp.Length() == 2) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.ClassHandle, exp.car ));
	exp = exp.cdr; //CDR(TL(EXPR))
	
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	exp = exp.cdr; //CDR(TL(TL(EXPR)))
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// Sends PThis, ClassHandle and Name, in that order, to
        /// CSymbolTableManagerGetComplexVarHandle.
        /// </summary>
        public Flowable ApplyTwoParameters(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetComplexVarHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.ClassHandle).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil))), null, globals);
	}
        /// <summary>
        /// Uses the same one-operand rule as BindOneArgument.
        /// </summary>
        public Flowable BindOneParameter(Compound exp, Environment env, Globals globals){    
	
	Frame addition = PairFrame.nil; //IS-NOT-A 
	
	
	if ((exp !=  Compound.nil)&& (exp.cdr == Compound.nil )) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.Name, exp.car ));
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream; //POST MATCH VARIABLES NO BIND
	
}
        
        /// <summary>
        /// Sends PThis then Name to CSymbolTableManagerGetVarHandle.
        /// </summary>
        public Flowable ApplyOneParameter(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerGetVarHandle).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, env.lookupVariable(SymbolNames.Name).cross(/* AE */ Compound.consFunc, Compound.nil)), null, globals);
	}
        
        /// <summary>
        /// Sends a list holding only PThis to CSymbolTableManagerInstance.
        /// </summary>
        public Flowable ApplyNoArguments(Environment env, Globals globals) { 
	return env.lookupVariable(SymbolNames.CSymbolTableManagerInstance).apply(env.lookupVariable(SymbolNames.PThis).cross(/* AE */ Compound.consFunc, Compound.nil), null, globals);
	}
        /// <summary>
        /// An id outside 0 to 3 leaves addition null, so null is returned.
        /// </summary>
        public override Flowable apply(Compound args,  Flowable exp, Globals globals) { 
	Flowable result = null; //NEW 
	Flowable addition = null; //NEW-ADITTION(1)
	
	switch (closureid)
	{
	
	case 3: 
	addition = BindOneArgument(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplyOneArgument( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	case 2: 
	addition = BindTwoParameters(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplyTwoParameters( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	case 1: 
	addition = BindOneParameter(args, env, globals);
	if (addition != KStream.theEmptyStream) result = ApplyOneParameter( env.adjoin((Frame)addition.getHead()), globals);
	
	break;
	
	case 0: 
	// Id 0 has no binder: only an empty args list matches, and the adjoined frame comes from
	// PairFrame.nil with no bindings. Any operand sets theEmptyStream, so the fallback below runs.
	if (args == Compound.nil) {
		addition = PairFrame.nil;
		result = ApplyNoArguments( env.adjoin((Frame)addition.getHead()), globals);
	}
	else addition = KStream.theEmptyStream;
	
	break;
	
	}
	
	// Mismatch fallback: CallXOperator gives an empty stream, a symbol atom is returned, and
	// anything else throws.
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
