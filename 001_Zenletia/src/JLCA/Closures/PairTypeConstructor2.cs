/*
 * Registers the CrsSupport type constructor and its two members. DeclarePair declares the type and
 * binds the functor to a new instance, and the constructor binds CrsSupport to the same instance.
 * execbody defines Add and GetSupportClassName as PairOperationAtom closures with ids 0 and 1.
 */
using Zenletia.Evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures
{
	
	public class PairTypeConstructor2:TypeConstructor
	{
		/// <summary>
		/// Matches only a one-element list, binding PThis to it; any other shape returns
		/// theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame finalframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				{
					finalframe = finalframe.addBinding(new Binding(SymbolNames.PThis,(Flowable)exp.car));
					return finalframe;
				}
			}
			return KStream.theEmptyStream;
		}
		public PairTypeConstructor2(Environment e, Globals g):base(SymbolNames.CrsSupportTag)
		{
			env=e;
			globals=g;
			type=SymbolNames.CrsSupport;
			e.defineVariable(SymbolNames.CrsSupport,(Flowable)this);
		}
		public static Flowable DeclarePair(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.CrsSupport);
			return env.defineVariable(functor,(Flowable)(new PairTypeConstructor2(env, globals)));
		}
		public override void  execbody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Add, (Flowable)(new PairOperationAtom(0, env, globals)));
			env.defineVariable(SymbolNames.GetSupportClassName, (Flowable)(new PairOperationAtom(1, env, globals)));
			
		}
	}
}
