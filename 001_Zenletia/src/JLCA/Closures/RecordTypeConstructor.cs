/*
 * Sets up a type named by CSymbolTableManager together with its table of named procedures.
 * CreateTypeClosure declares the type and binds a functor to a RecordTypeConstructor, whose match
 * accepts a single operand as PThis. execbody defines thirty-five names in a given environment.
 * Each name is bound to an instance of a closure class paired with an id from 0 to 3, and the id
 * selects that instance's behaviour.
 */
namespace Zenletia.JLCA.Closures
{
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.exceptions;
    
	
	

public class RecordTypeConstructor : TypeConstructor
{
    /// <summary>
    /// Declares CSymbolTableManager first, then binds functor to a new constructor. Because the
    /// constructor also defines CSymbolTableManager in the same env, both names end up bound to one
    /// object. The result of defineVariable is returned.
    /// </summary>
    public static Flowable CreateTypeClosure(SymbolAtom functor, Environment env, Globals globals)
    {
        env.declareType(SymbolNames.CSymbolTableManager);
        return env.defineVariable(functor, new RecordTypeConstructor(env, globals));
    }
    /// <summary>
    /// Accepts exactly one operand: (x) binds PThis to x, the name the ListClosure and LetClosure
    /// forwarders read as their first value. () or (a b) returns theEmptyStream.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals)
    {
        Frame addition = PairFrame.nil; //IS-NOT-A 
	
	if ((exp !=  Compound.nil)&& (exp.cdr == Compound.nil )) { //POST-MATCH
	addition = addition.addBinding(new Binding(SymbolNames.PThis, exp.car ));
	
	return addition; //USED-ONLY-POST
	
} 
	else return KStream.theEmptyStream;  //POST MATCH VARIABLES NO BIND
	
    }
    /// <summary>
    /// Passes CSymbolTableManagerTag to the base, then sets the inherited env, globals and type
    /// fields.
    /// </summary>
    public RecordTypeConstructor(Environment e, Globals g) : base(SymbolNames.CSymbolTableManagerTag)  {
        env = e;
        globals = g;
          type = SymbolNames.CSymbolTableManager;
        
        // Binds CSymbolTableManager to this in e, so a bare construction also registers the type
        // under that name.
        e.defineVariable(SymbolNames.CSymbolTableManager, this);
        
    }
    /// <summary>
    /// Each closure here captures the env passed in, so ListClosure and LetClosure later look up
    /// PThis and their targets through it. The id chooses the case: GetMethodHandle is
    /// ListClosure(3), whose apply takes one operand and forwards it to
    /// CSymbolTableManagerGetMethodHandle.
    /// </summary>
    public override void execbody(Environment env, Globals globals) {
        env.defineVariable(SymbolNames.Instance, new ListClosure(0, env, globals));
        env.defineVariable(SymbolNames.GetVarHandle, new ListClosure(1, env, globals));
        env.defineVariable(SymbolNames.GetComplexVarHandle, new ListClosure(2, env, globals));
        env.defineVariable(SymbolNames.GetMethodHandle, new ListClosure(3, env, globals));
        env.defineVariable(SymbolNames.GetConstructorHandle, new LetClosure(0, env, globals));
        env.defineVariable(SymbolNames.GetComplexConstructorHandle, new LetClosure(1, env, globals));
        env.defineVariable(SymbolNames.GetComplexMethodHandle, new LetClosure(2, env, globals));
        env.defineVariable(SymbolNames.GetMethodByName, new LetClosure(3, env, globals));
        env.defineVariable(SymbolNames.GetTypeHandle, new ChainedCallAtom(0, env, globals));
        env.defineVariable(SymbolNames.GetTypeHandleComplete, new ChainedCallAtom(1, env, globals));
        env.defineVariable(SymbolNames.GetPackageHandle, new ChainedCallAtom(2, env, globals));
        env.defineVariable(SymbolNames.GetParent, new ChainedCallAtom(3, env, globals));
        env.defineVariable(SymbolNames.SetCurrentClass, new EmptyArgClosureAtom(0, env, globals));
        env.defineVariable(SymbolNames.EndCurrentClass, new EmptyArgClosureAtom(1, env, globals));
        env.defineVariable(SymbolNames.SetCurrentFile, new EmptyArgClosureAtom(2, env, globals));
        env.defineVariable(SymbolNames.AddImport, new EmptyArgClosureAtom(3, env, globals));
        env.defineVariable(SymbolNames.GetSuperMemberName, new PairOperatorAtom(0, env, globals));
        env.defineVariable(SymbolNames.IsOverrided, new PairOperatorAtom(1, env, globals));
        env.defineVariable(SymbolNames.IsOverloads, new PairOperatorAtom(2, env, globals));
        env.defineVariable(SymbolNames.IsInScope, new PairOperatorAtom(3, env, globals));
        env.defineVariable(SymbolNames.InitAnonymousClass, new ListBindingClosure(0, env, globals));
        env.defineVariable(SymbolNames.DoesImplement, new ListBindingClosure(1, env, globals));
        env.defineVariable(SymbolNames.DoesInherit, new ListBindingClosure(2, env, globals));
        env.defineVariable(SymbolNames.IsUserPackage, new ListBindingClosure(3, env, globals));
        env.defineVariable(SymbolNames.IsSystemImport, new SingleBindingClosure(0, env, globals));
        env.defineVariable(SymbolNames.IsLibrary, new SingleBindingClosure(1, env, globals));
        env.defineVariable(SymbolNames.AddLocalScope, new SingleBindingClosure(2, env, globals));
        env.defineVariable(SymbolNames.CloseLocalScope, new SingleBindingClosure(3, env, globals));
        env.defineVariable(SymbolNames.AddConflictScope, new PairBindingClosure(0, env, globals));
        env.defineVariable(SymbolNames.CloseConflictScope, new PairBindingClosure(1, env, globals));
        env.defineVariable(SymbolNames.HasConflicts, new PairBindingClosure(2, env, globals));
        env.defineVariable(SymbolNames.AddPrimitiveType, new PairBindingClosure(3, env, globals));
        // RecordClosure is given only ids 0 to 2.
        env.defineVariable(SymbolNames.AddArrayPrimitiveType, new RecordClosure(0, env, globals));
        env.defineVariable(SymbolNames.AddReferenceType, new RecordClosure(1, env, globals));
        env.defineVariable(SymbolNames.AddArrayReferenceType, new RecordClosure(2, env, globals));
        
    }
    
    
}
}
