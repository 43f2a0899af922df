/*
 * Provides a record type constructor that matches two-element expressions and whose body installs
 * the three ClosureForm closures. DefineType registers the type and binds a new constructor under
 * the given functor symbol; matching binds the two parts to the First and Tail names that the
 * closures later look up.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.Evaluator
{
	public class RecordTypeForm : TypeConstructor
	{
		/// <summary>
		/// Declares TypeNameSymbol as a type, then binds `functor` to a new RecordTypeForm. The
		/// constructor also binds TypeNameSymbol to that same instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.declareType(TypeOperators.Symbols.TypeNameSymbol);
			return env.defineVariable(functor, new RecordTypeForm(env, globals));
		}
		/// <summary>
		/// The forced DefineCoreForms call runs first, so ListSymbol and CoreSymbol are defined
		/// before ApplySymbol (ClosureForm id 1) and ClosureSymbol (id 2). All three closures
		/// capture this `env`.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			DefineCoreForms(env, globals).forceAllSolutions();
			env.defineVariable(TypeOperators.Symbols.ApplySymbol, new ClosureForm(1, env, globals));
			env.defineVariable(TypeOperators.Symbols.ClosureSymbol, new ClosureForm(2, env, globals));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCoreForms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ListSymbol starts as the empty list; ClosureForm's `ifmethod` later reads it and
			// overwrites it.
			env.defineVariable(TypeOperators.Symbols.ListSymbol, Compound.nil).forceAllSolutions();
			return env.defineVariable(TypeOperators.Symbols.CoreSymbol, new ClosureForm(0, env, globals));
		}
		
		/// <summary>
		/// Only exactly two elements match. For (a b), the frame binds FirstSymbol to a and
		/// TailSymbol to b; any other length returns `theEmptyStream`.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			if(exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(TypeOperators.Symbols.FirstSymbol, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(TypeOperators.Symbols.TailSymbol, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Stores `env`, `globals` and `type` in inherited fields and binds TypeNameSymbol in `e`
		/// to this instance.
		/// </summary>
		public RecordTypeForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g): base(TypeOperators.Symbols.ConstructorNameSymbol)
		{ 
			env = e;
			globals = g;
			type = TypeOperators.Symbols.TypeNameSymbol;
			e.defineVariable(TypeOperators.Symbols.TypeNameSymbol, this);
		}
	}
}
