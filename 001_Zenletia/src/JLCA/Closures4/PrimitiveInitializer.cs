/*
 * Offers a static initializeprimitives hook that takes an environment and has an empty body, so
 * calling it leaves the environment unchanged.
 */
using System;
namespace Zenletia.JLCA.Closures4
{
	using parser = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using UndefinedVariableException = Zenletia.Kablok.Runtime.exceptions.UndefinedVariableException;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using BinaryInternalFunction = Zenletia.Kablok.Runtime.utils.BinaryInternalFunction;
	
	public class PrimitiveInitializer
	{
		/// <summary>
		/// Adds no bindings to env. Within this namespace, the BindingClosure instances are bound
		/// by RecordTypeConstructor2's execbody and DefineTypeSymbols instead. Nothing here depends
		/// on the order in which it is called relative to them.
		/// </summary>
		static public void  initializeprimitives(Environment env)
		{
		}
	}
}
