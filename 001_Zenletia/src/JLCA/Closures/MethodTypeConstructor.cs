/*
 * Defines the method type. Define declares the type and binds a functor to a new constructor, and
 * the constructor also registers itself under CMethodType. execbody installs ten accessor and
 * predicate closures in an environment. match accepts a one-element argument list by binding its
 * element to PThis, the name those closures' helpers look up.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.JLCA.Closures
{
	
	public class MethodTypeConstructor:TypeConstructor
	{
		public MethodTypeConstructor(Environment e,Globals g):base(SymbolNames.CMethodTypeTag)
		{
			this.env = e;
			this.globals = g;
			this.type = SymbolNames.CMethodType;
			e.defineVariable(SymbolNames.CMethodType,this); 
		}
		public override void execbody(Environment env, Globals 
			globals)
		{
			// Each id must equal the case that closure's switch uses for the matching helper; for
			// example, MethodTypeNameClosure id 2 reaches CallGetPath and
			// MethodTypePredicateClosure id 1 reaches CallIsInInterface.
			env.defineVariable(SymbolNames.GetCompleteName,new MethodTypeNameClosure(0,env,globals));
			env.defineVariable(SymbolNames.GetCompleteNameFirstOccurence,new MethodTypeNameClosure(1,env,globals));
			env.defineVariable(SymbolNames.GetPath,new MethodTypeNameClosure(2,env,globals));
			env.defineVariable(SymbolNames.GetType,new MethodTypeNameClosure(3,env,globals));
			env.defineVariable(SymbolNames.GetClassType,new MethodTypeSignatureClosure(0,env,globals));
			env.defineVariable(SymbolNames.GetOriginalParams,new MethodTypeSignatureClosure(1,env,globals));
			env.defineVariable(SymbolNames.GetRefParams,new MethodTypeSignatureClosure(2,env,globals));
			env.defineVariable(SymbolNames.GetInterface,new MethodTypeSignatureClosure(3,env,globals));
			env.defineVariable(SymbolNames.IsInClass,new MethodTypePredicateClosure(0,env,globals));
			env.defineVariable(SymbolNames.IsInInterface,new MethodTypePredicateClosure(1,env,globals));
		}
		public override Flowable match(Compound exp, Environment 
			env, Globals globals)
		{
			// For example, (m) yields a frame binding PThis to m, while nil or a longer list such
			// as (m n) yields the empty stream.
			Frame frame = PairFrame.nil;
			if(!(exp==Compound.nil))
			if(exp.cdr == Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolNames.PThis, exp.car));
				return frame;
			}
			else
				return KStream.theEmptyStream;
			else
				return KStream.theEmptyStream;
		}
		public static Flowable Define(SymbolAtom functor,Environment 
			env, Globals globals)
		{
			// The type is declared before the constructor is built, and the constructor then binds
			// CMethodType to itself in the same environment.
			env.declareType(SymbolNames.CMethodType) ;
			return env.defineVariable(functor,new MethodTypeConstructor(env,globals));
		}
	}
}
