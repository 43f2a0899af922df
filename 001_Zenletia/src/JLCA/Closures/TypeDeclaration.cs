/*
 * Registers a type constructor for CVjProject. DefineTypeConstructor declares the type in env, and
 * the constructor binds CVjProject to the new instance there; the functor is then bound to the
 * same instance. match takes exactly one argument as PThis, which every closure defined in
 * execbody passes as its first argument.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.Closures {
	public class TypeDeclaration : TypeConstructor {
		public static Flowable DefineTypeConstructor(SymbolAtom functor, Environment env, Globals globals) {
			env.declareType(SymbolNames.CVjProject);
			return env.defineVariable(functor, new TypeDeclaration(env, globals));
		}
		/// <summary>
		/// Defines seven closures, ids 0 to 3 of BindingClosure and 0 to 2 of ConsClosure. Each
		/// captures this env, so PThis and the CVjProject-prefixed names must resolve from it when
		/// the closures run.
		/// </summary>
		public override void execbody(Environment env, Globals globals) {
			env.defineVariable(SymbolNames.UsingWin32, new BindingClosure(0, env, globals));
			env.defineVariable(SymbolNames.AddReference, new BindingClosure(1, env, globals));
			env.defineVariable(SymbolNames.AddAssemblyInfo, new BindingClosure(2, env, globals));
			env.defineVariable(SymbolNames.GenerateStrongNameKey, new BindingClosure(3, env, globals));
			env.defineVariable(SymbolNames.GetTypeLibName, new ConsClosure(0, env, globals));
			env.defineVariable(SymbolNames.GetAppletsParams, new ConsClosure(1, env, globals));
			env.defineVariable(SymbolNames.ConvertUrl, new ConsClosure(2, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals) {Frame frame = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil){frame = frame.addBinding(new Binding(SymbolNames.PThis ,(Flowable)exp.car));
            	return frame;}
            else return KStream.theEmptyStream;
		}
		public TypeDeclaration(Environment e, Globals g):base(SymbolNames.CVjProjectTag){
			env = e; globals = g; type = SymbolNames.CVjProject;
			e.defineVariable(SymbolNames.CVjProject, this);
		}
	}
}
