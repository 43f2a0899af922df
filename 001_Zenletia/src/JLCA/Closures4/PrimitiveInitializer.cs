using System;
namespace Zenletia.JLCA.Closures4
{
	using parser = Zenletia.Kablok.Runtime.matcher.MUtils;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using EmptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.EmptyFrame;
	using Footing = Zenletia.Kablok.Runtime.evaluator.environments.EmptyFrame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Declaration = Zenletia.Kablok.Runtime.evaluator.Declaration;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using BasicOperators = Zenletia.Kablok.Runtime.evaluator.BasicOperators;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using SexpList = Zenletia.Kablok.Runtime.parser.sexpressions.SexpList;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using Integer_Renamed = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Integer_Renamed;
	using RatNumber = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.RatNumber;
	using FloatNumber = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatNumber;
	using CharAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharAtom;
	using StringAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom;
	using Syntax = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Syntax;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using TypeAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeAtom;
	using TypeConstructor = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor;
	using HaltException = Zenletia.Kablok.Runtime.exceptions.HaltException;
	using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
	using UndefinedVariableException = Zenletia.Kablok.Runtime.exceptions.UndefinedVariableException;
	using DeclarationFlow = Zenletia.Kablok.Runtime.evaluator.streams.declarationflow.DeclarationFlow;
	using AndDeterministicFlow = Zenletia.Kablok.Runtime.evaluator.streams.deterministicflow.AndDeterministicFlow;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using UnaryInternalFunction = Zenletia.Kablok.Runtime.utils.UnaryInternalFunction;
	using BinaryInternalFunction = Zenletia.Kablok.Runtime.utils.BinaryInternalFunction;
	using CounterX = Zenletia.Kablok.Runtime.utils.CounterX;
	using Printer = Zenletia.Kablok.Runtime.utils.Printer;
	using ProgressReporter = Zenletia.Kablok.Runtime.utils.ProgressReporter;
	using Tracer = Zenletia.Kablok.Runtime.utils.Tracer;
	
	/// <summary>
	/// Holds the primitive setup step for this group of closures. It defines no types or variables
	/// of its own.
	/// </summary>
	public class PrimitiveInitializer
	{
		/// <summary>
		/// The body is empty, so calling this leaves the environment unchanged. Any primitive these
		/// closures look up by name must already be bound in env by some other step.
		/// </summary>
		static public void  initializeprimitives(Environment env)
		{
		}
	}
}
