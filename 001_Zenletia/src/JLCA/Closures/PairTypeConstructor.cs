/*
 * Registers a type constructor bound both to the given functor and to CAbstract. Its match is the
 * same one-element match as ListTypeConstructor and binds the argument to PThis. Its body defines
 * twelve accessor names, each as an instance of CxrPathAtomFour, CxrPathAtomThree or
 * CxrPathAtomTwo with an id from 0 to 3. Each class and id pair is used once.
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

	public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable DeclarePairType(SymbolAtom functor, Environment env, Globals globals)
		{
			// Declares CAbstract before constructing, and the constructor itself binds CAbstract
			// to the new instance. The returned value is whatever defineVariable yields for
			// functor.
			env.declareType(SymbolNames.CAbstract);
			return env.defineVariable(functor, new PairTypeConstructor(env, globals));
		}
		public override void execbody(Environment env, Globals globals)
		{
			env.defineVariable(SymbolNames.GetModifiersString, new CxrPathAtomFour(0, env, globals));
			env.defineVariable(SymbolNames.GetSecondName, new CxrPathAtomFour(1, env, globals));
			env.defineVariable(SymbolNames.GetCompleteName, new CxrPathAtomFour(2, env, globals));
			env.defineVariable(SymbolNames.GetPath, new CxrPathAtomFour(3, env, globals));
			env.defineVariable(SymbolNames.GetType, new CxrPathAtomThree(0, env, globals));
			env.defineVariable(SymbolNames.GetClassType, new CxrPathAtomThree(1, env, globals));
			env.defineVariable(SymbolNames.IsStatic, new CxrPathAtomThree(2, env, globals));
			env.defineVariable(SymbolNames.IsJsp, new CxrPathAtomThree(3, env, globals));
			env.defineVariable(SymbolNames.IsFinal, new CxrPathAtomTwo(0, env, globals));
			env.defineVariable(SymbolNames.IsInInterface, new CxrPathAtomTwo(1, env, globals));
			env.defineVariable(SymbolNames.IsFromUser, new CxrPathAtomTwo(2, env, globals));
			env.defineVariable(SymbolNames.IsActiveX, new CxrPathAtomTwo(3, env, globals));
		}
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{

			Frame f = PairFrame.nil;
			// An empty list, or one with more than one element, yields theEmptyStream; (x) binds
			// PThis to x.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				f = f.addBinding(new Binding(SymbolNames.PThis, exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes CAbstractTag to the base constructor, then fills the inherited env, globals and
		/// type fields before binding CAbstract to this in e.
		/// </summary>
		public PairTypeConstructor(Environment e, Globals g) : base(SymbolNames.CAbstractTag)
		{
			env = e;
			globals = g;
			type = SymbolNames.CAbstract;
			e.defineVariable(SymbolNames.CAbstract, this);
		}

	}

}
