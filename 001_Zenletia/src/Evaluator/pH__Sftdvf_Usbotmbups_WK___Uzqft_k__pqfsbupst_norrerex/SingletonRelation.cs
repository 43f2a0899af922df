/*
 * Sets up the type constructor behind SingletonClosure, with base symbol m19148. Its match binds a
 * two-element argument list to FirstSymbol and TailSymbol. DefineSingleton declares
 * TypeNameSymbol, and the new instance's constructor then binds that symbol to itself. execbody
 * defines ListSymbol and CoreSymbol (closure 0), resets ListSymbol, and adds closures 1 and 3
 * under ClosureSymbol.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public class SingletonRelation : TypeConstructor
	{
		public static Flowable DefineSingleton(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new SingletonRelation(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// Runs before the setVariable call so that ListSymbol already has a nil binding for
			// the m18872 result to replace.
			InitializeSingletonState(env, globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.m18872).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol, new SingletonClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new SingletonClosure(3, env, globals));
		}
		public Flowable InitializeSingletonState(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new SingletonClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Exactly two elements are required. For (p q), FirstSymbol gets p and TailSymbol gets
			// q; any other length is no match.
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(Symbols.FirstSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.TailSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}
		public SingletonRelation(Environment e, Globals g) : base(Symbols.m19148)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
}
