/*
 * Registers a type constructor for CrsMigrationLog and installs its eight callable members.
 * DeclareCompound declares the type and binds the functor to a new instance, whose constructor
 * also binds CrsMigrationLog to that same instance. execbody then defines each member name as a
 * StructureAtom or ListAccessorAtom closure, with the integer id choosing which call the closure
 * forwards.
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
	
	public class CompoundTypeConstructor:TypeConstructor
	{
		/// <summary>
		/// Succeeds only for a one-element list, returning a frame that binds PThis to that
		/// element; for () or (a b) it returns theEmptyStream, which signals no match.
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
		public CompoundTypeConstructor(Environment e, Globals g):base(SymbolNames.CrsMigrationLogTag)
		{
			env=e;
			globals=g;
			type=SymbolNames.CrsMigrationLog;
			e.defineVariable(SymbolNames.CrsMigrationLog,(Flowable)this);
		}
		public static Flowable DeclareCompound(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.CrsMigrationLog);
			return env.defineVariable(functor,(Flowable)(new CompoundTypeConstructor(env, globals)));
		}
		/// <summary>
		/// Ids 0 to 3 are reused across the two closure classes, so a member's behaviour depends on
		/// both its class and its id: Log is StructureAtom 0, while GetCurrentObjectType is
		/// ListAccessorAtom 0.
		/// </summary>
		public override void  execbody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.Log, (Flowable)(new StructureAtom(0, env, globals)));
			env.defineVariable(SymbolNames.SetCurrentObjectName, (Flowable)(new StructureAtom(1, env, globals)));
			env.defineVariable(SymbolNames.GetCurrentObjectName, (Flowable)(new StructureAtom(2, env, globals)));
			env.defineVariable(SymbolNames.SetCurrentObjectType, (Flowable)(new StructureAtom(3, env, globals)));
			env.defineVariable(SymbolNames.GetCurrentObjectType, (Flowable)(new ListAccessorAtom(0, env, globals)));
			env.defineVariable(SymbolNames.SetCurrentPme, (Flowable)(new ListAccessorAtom(1, env, globals)));
			env.defineVariable(SymbolNames.GetCurrentPme, (Flowable)(new ListAccessorAtom(2, env, globals)));
			env.defineVariable(SymbolNames.SetDesignTimeModeFlag, (Flowable)(new ListAccessorAtom(3, env, globals)));
			
		}
	}
}
