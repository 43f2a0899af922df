/*
 * Registers a record type constructor in an environment and installs the closures it relies on.
 * DeclareTypeConstructor declares the type name and binds the given functor to a new instance,
 * whose constructor also binds TypeNameSymbol to itself. execbody binds ListSymbol to nil, then
 * CoreSymbol, ApplySymbol and ClosureSymbol to FormClosure instances with ids 0, 1 and 2. match
 * accepts only two-element expressions.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public class RecordTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DeclareTypeConstructor ( SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(Symbols.TypeNameSymbol);
			return env.defineVariable(functor, (Flowable)new RecordTypeConstructor(env, globals));
		}

		public override  void execbody ( Environment env, Globals globals)
		{
			// Forces the definition stream so both default bindings are in place before
			// ApplySymbol and ClosureSymbol are defined.
			DefineDefaultBindings(env, globals).forceAllSolutions();
			env.defineVariable(Symbols.ApplySymbol, (Flowable)new FormClosure(1, env, globals));
			env.defineVariable(Symbols.ClosureSymbol, (Flowable)new FormClosure(2, env, globals));
		}

		public Flowable DefineDefaultBindings ( Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(Symbols.ListSymbol, (Flowable)Compound.nil)).forceAllSolutions();
			return env.defineVariable(Symbols.CoreSymbol, (Flowable)new FormClosure(0, env, globals));
		}

		public override Flowable match ( Compound exp, Environment env, Globals globals)
		{
			Frame newframe = PairFrame.nil;
			// For (a b), binds FirstSymbol to a and TailSymbol to b. Any other length yields the
			// empty stream, which means no match.
			if (exp.Length() == 2)
			{
				newframe = newframe.addBinding(new Binding(Symbols.FirstSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				newframe = newframe.addBinding(new Binding(Symbols.TailSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return newframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public RecordTypeConstructor ( Environment e, Globals g):base(Symbols.ConstructorNameSymbol)
		{
			env = e;
			globals = g;
			type = Symbols.TypeNameSymbol;
			e.defineVariable(Symbols.TypeNameSymbol, (Flowable)this);
		}

	}
}
