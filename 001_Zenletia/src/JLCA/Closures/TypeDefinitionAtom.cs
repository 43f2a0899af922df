/*
 * Registers the CObjectNode type constructor and, through execbody, the methods it provides.
 * DefineConstructor declares the type and then creates the constructor, which binds CObjectNode to
 * itself, and also binds functor to it. match accepts a one-element argument list and binds its
 * element to PThis, the name every CxrPathAtom step reads. execbody installs seventeen methods as
 * closures that all receive the same environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.JLCA.Closures
{
	public class TypeDefinitionAtom : TypeConstructor
	{
		/// <summary>
		/// After this call, both functor and CObjectNode name the same TypeDefinitionAtom in env.
		/// </summary>
		public static Flowable  DefineConstructor (SymbolAtom functor, Environment env, Globals globals) { 
			env.declareType( SymbolNames.CObjectNode   ); 
			return env.defineVariable(functor, new TypeDefinitionAtom( env, globals ) ); 
		} 
		
			/// <summary>
			/// The CxrPathAtom ids 0–3 select complete name, class package, path and type. Each of
			/// the other primitive classes also receives ids 0–3, and ConsForm receives only 0.
			/// </summary>
			public override void execbody( Environment env, Globals globals ){ 
		env.defineVariable( SymbolNames.GetCompleteName  , new CxrPathAtom ( 0, env, globals ) );
			env.defineVariable( SymbolNames.GetClassPackage  , new CxrPathAtom ( 1, env, globals ) );
			env.defineVariable( SymbolNames.GetPath  , new CxrPathAtom ( 2, env, globals ) );
			env.defineVariable( SymbolNames.GetType  , new CxrPathAtom ( 3, env, globals ) );
			env.defineVariable( SymbolNames.GetClassType  , new NullaryPrimitive ( 0, env, globals ) );
			env.defineVariable( SymbolNames.IsAbstract  , new NullaryPrimitive ( 1, env, globals ) );
			env.defineVariable( SymbolNames.IsInterface  , new NullaryPrimitive ( 2, env, globals ) );
			env.defineVariable( SymbolNames.IsClass  , new NullaryPrimitive ( 3, env, globals ) );
			env.defineVariable( SymbolNames.IsInnerClass  , new MixedArityPrimitive ( 0, env, globals ) );
			env.defineVariable( SymbolNames.IsStruct  , new MixedArityPrimitive ( 1, env, globals ) );
			env.defineVariable( SymbolNames.IsInInterface  , new MixedArityPrimitive ( 2, env, globals ) );
			env.defineVariable( SymbolNames.HaveThisInnerClass  , new MixedArityPrimitive ( 3, env, globals ) );
			env.defineVariable( SymbolNames.MethodOfClass  , new PairAccessorForm ( 0, env, globals ) );
			env.defineVariable( SymbolNames.PropertyOfClass  , new PairAccessorForm ( 1, env, globals ) );
			env.defineVariable( SymbolNames.EventOfClass  , new PairAccessorForm ( 2, env, globals ) );
			env.defineVariable( SymbolNames.IsNameInClass  , new PairAccessorForm ( 3, env, globals ) );
			env.defineVariable( SymbolNames.FindParentMethod  , new ConsForm ( 0, env, globals ) ); 
		}
		
		public override Flowable match(Compound exp, Environment env, Globals globals) { 
Frame unif = PairFrame.nil;
			// Example: (x) binds PThis to x, while nil or (x y) gives the empty stream, meaning no
			// match.
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				unif = unif.addBinding(new Binding(SymbolNames.PThis, exp.car));
				return unif;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// base receives the tag, while type holds the CObjectNode symbol used as the variable this
		/// instance is bound under.
		/// </summary>
		public TypeDefinitionAtom( Environment e, Globals g ) :base( SymbolNames.CObjectNodeTag  ){
			env = e;
			globals =  g;
			type = SymbolNames.CObjectNode  ; 
			e.defineVariable( type , this );
		}
	}
}
