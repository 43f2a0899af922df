/*
 * Defines a class-like type constructor. DefineClass declares the VjBodyDecl type and binds the
 * given functor to a new instance. match accepts a single-element argument list, and execbody
 * fills the environment with the class's state and helper closures. execbody builds the
 * constructor bindings first, then the class methods, and only then defines PreProcess and Trans
 * as RuleClosure entries.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.Evaluator

{
	using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex;
	using InteropConstants = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.InteropConstants;
	using SymbolCatalog = Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot2_norrerex.SymbolCatalog;
	public class ClassDefinition:TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineClass(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
         env.declareType(SymbolCatalog.VjBodyDecl);
		return env.defineVariable(functor,new ClassDefinition(env,globals));	
}
			public ClassDefinition(Environment e,Globals g):base(SymbolCatalog.InstanceBlock){ this.env=e; this.globals=g;type=SymbolCatalog.VjBodyDecl;e.defineVariable(SymbolCatalog.VjBodyDecl,(Flowable)this);}
			public override void execbody(Environment env,Globals globals)
			{ 
			// Each builder returns a stream, which is forced here so that all of its definitions
			// are applied before the next group is defined.
			BuildConstructorBindings(env,globals).forceAllSolutions();	BuildClassMethods(env,globals).forceAllSolutions();
			env.defineVariable(SymbolCatalog.PreProcess,new RuleClosure(0,env,globals));
			env.defineVariable(SymbolCatalog.Trans,new RuleClosure(1,env,globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildClassMethods(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		

		// The header and footer lists each start as Segment applied to nil. Each accessor gets its
		// own ListAccumulatorClosure id, 0 to 3, in the definitions below.
		env.defineVariable(SymbolCatalog.HeaderComments,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))

			.forceAllSolutions();
		env.defineVariable(SymbolCatalog.AddHeaderComments,new ListAccumulatorClosure(0,env,globals))

			.forceAllSolutions();
		env.defineVariable(SymbolCatalog.GetHeaderComments,new ListAccumulatorClosure(1,env,globals))

			.forceAllSolutions();
		env.defineVariable(SymbolCatalog.FooterComments,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))

			.forceAllSolutions();
		env.defineVariable(SymbolCatalog.AddFooterComments,new ListAccumulatorClosure(2,env,globals))

			.forceAllSolutions();

		 return env.defineVariable(SymbolCatalog.GetFooterComments,new ListAccumulatorClosure(3,env,globals)); 
}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConstructorBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{		

		env.defineVariable(SymbolCatalog.LocalClasses,env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals))

			.forceAllSolutions();
		// EvalClosure ids select behaviour in EvalClosure.apply. Id 0 appends one argument to
		// LocalClasses, id 1 looks up one name in it, and id 3 takes no arguments and increments
		// LocalVarsCount. Id 2 is created by id 1 itself.
		env.defineVariable(SymbolCatalog.InsertLocalClass,new EvalClosure(0,env,globals))

			.forceAllSolutions();
		env.defineVariable(SymbolCatalog.FindLocalClass,new EvalClosure(1,env,globals))

			.forceAllSolutions();
		// LocalVarsCount starts at ZeroAtom, and each IncLocalVarsCounter call adds OneAtom to it
		// through PlusSymbol.
		env.defineVariable(SymbolCatalog.LocalVarsCount,InteropConstants.ZeroAtom)

			.forceAllSolutions();

		 return env.defineVariable(SymbolCatalog.IncLocalVarsCounter,new EvalClosure(3,env,globals)); 
}
		public override Flowable match(Compound exp,Environment env,Globals globals)
		{
     		Zenletia.Kablok.Runtime.evaluator.environments.Frame frame=PairFrame.nil;
    		// Exactly one argument is accepted. (x) binds Block to x, while () or (x y) yields the
    		// empty stream.
    		if(!exp.Equals(Compound.nil)&& exp.cdr.Equals(Compound.nil)) {
		frame=frame.addBinding((Binding)(new Binding(SymbolCatalog.Block,(Flowable)exp.car)));
		return frame;
		}
			return KStream.theEmptyStream;
		}
	}
}
