/*
 * Sets up a type constructor whose instances match an argument list of exactly two elements and
 * bind them to FirstSymbol and TailSymbol. DefineRelation declares TypeNameSymbol and then binds
 * the functor to a new instance; the constructor itself binds TypeNameSymbol to that instance.
 * execbody fills the given environment in a fixed order: ListSymbol, then CoreSymbol holding
 * ResolveClosure 0, then ResolveClosure 1 and 3 under ClosureSymbol.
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
	using ResolveClosure = Zenletia.JLCA.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex.ResolveClosure;
	public class PairRelation : TypeConstructor
	{
		public static Flowable DefineRelation(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new PairRelation(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// This must run first: it gives ListSymbol a nil binding, which the next line
			// overwrites with the result of applying m18872 to no arguments.
			InitializeState(env, globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.m18872).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol, new ResolveClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new ResolveClosure(3, env, globals));
		}
		public Flowable InitializeState(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new ResolveClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Any other length gives the empty stream, meaning no match. For (a b), the frame
			// binds FirstSymbol to a and TailSymbol to b.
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
		public PairRelation(Environment e, Globals g) : base(Symbols.z119187)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
}
