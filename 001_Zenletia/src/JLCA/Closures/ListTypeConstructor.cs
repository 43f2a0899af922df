/*
 * Registers a type constructor whose instance is bound both to the given functor and to
 * CrsObjectFactory. Its body defines CreateFunction and CreateTargetProgram as
 * BinaryOperatorClosure instances with ids 0 and 1. Its match accepts a single-element list and
 * binds that element to PThis, the name those closures look up when they forward a call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.JLCA.Closures
{
	using System;

	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;

	public class ListTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DeclareListType(SymbolAtom functor, Environment env, Globals globals)
		{
			env.declareType(SymbolNames.CrsObjectFactory);
			return env.defineVariable(functor, new ListTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.CreateFunction, new BinaryOperatorClosure(0, env, globals));
			env.defineVariable(SymbolNames.CreateTargetProgram, new BinaryOperatorClosure(1, env, globals));
		}
		/// <summary>
		/// For (x) this binds PThis to x; an empty list, or one with two or more elements, yields
		/// theEmptyStream.
		/// </summary>
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{

			Frame f = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				f = f.addBinding(new Binding(SymbolNames.PThis, exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Sets the inherited env, globals and type fields, then binds CrsObjectFactory to this
		/// instance in e as part of construction.
		/// </summary>
		public ListTypeConstructor(Environment e, Globals g) : base(SymbolNames.CrsObjectFactoryTag)
		{
			env = e;
			globals = g;
			type = SymbolNames.CrsObjectFactory;
			e.defineVariable(SymbolNames.CrsObjectFactory, this);
		}

	}
}
