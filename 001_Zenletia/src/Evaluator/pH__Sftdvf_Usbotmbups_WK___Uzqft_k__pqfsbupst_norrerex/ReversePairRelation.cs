/*
 * Sets up the type constructor behind ReversePairClosure. It matches a two-element argument list
 * into FirstSymbol and TailSymbol, and its base is given m19164. DefineReversePair declares
 * TypeNameSymbol before the constructor binds that symbol to the new instance. execbody defines
 * ListSymbol and CoreSymbol (closure 0), resets ListSymbol, then defines closures 1 and 3 under
 * ClosureSymbol, in that order.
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
	public class ReversePairRelation : TypeConstructor
	{
		public static Flowable DefineReversePair(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new ReversePairRelation(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			// ListSymbol must be bound, here to nil, before the setVariable call below replaces it
			// with the result of applying m18872 to no arguments.
			InitializeReverseState(env, globals).forceAllSolutions();
			env.setVariable(Symbols.ListSymbol, env.lookupVariable(Symbols.m18872).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.defineVariable(Symbols.ClosureSymbol, new ReversePairClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, new ReversePairClosure(3, env, globals));
		}
		public Flowable InitializeReverseState(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, new ReversePairClosure(0, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// Only two elements match. For (x y), FirstSymbol is bound to x and TailSymbol to y.
			// Lists of one or three elements give the empty stream.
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
		public ReversePairRelation(Environment e, Globals g) : base(Symbols.m19164)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, this);
		}
	}
}
