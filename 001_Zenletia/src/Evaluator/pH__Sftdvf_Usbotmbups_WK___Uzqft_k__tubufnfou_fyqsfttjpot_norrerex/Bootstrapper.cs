/*
 * Sets up an evaluation environment by running a fixed sequence of definition steps against it and
 * the shared globals. Each step builds a result and calls forceAllSolutions on it before the next
 * step starts, so the steps take effect strictly in the order written. The primitives are set up
 * first and the various operator symbols are bound afterwards. NilSequence is one of these steps.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	public class Bootstrapper
:Zenletia.Kablok.Runtime.utils.FileBase
	{
		/// <summary>
		/// Takes the environment to populate and the globals shared by every step, and returns 1
		/// once every step has been forced.
		/// </summary>
		public Int32 initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			// Primitives come first, so every later step runs against an environment that already
			// holds them.
			PrimitivesInitializer.initializeprimitives(env);
			NilSequence(env, globals).forceAllSolutions();
			new TypeCheckMatch(env, globals).forceAllSolutions();
			new RecursiveMatch(env, globals).forceAllSolutions();
			new ArithmeticDefinitions(env, globals).forceAllSolutions();
			ControlDefinitions.Define(TranslatorSymbols.AssignOperator, env, globals).forceAllSolutions();
			// TryToContractOp is bound directly through defineVariable to a new DefineProcedure
			// built with 0 and the same environment and globals.
			env.defineVariable(TranslatorSymbols.TryToContractOp, new DefineProcedure(0, env, globals)).forceAllSolutions();
			// components: nothing defined it. The compound assignments ($+= in QueryClosure.Run.cs,
			// $-= in RuleClosure.cs) apply it to their contracted result and the language and match
			// what it gives as the node (components result language); bound to itself it builds
			// that node, as a symbol applied to arguments does (the runtime's records, epair, are
			// built the same way).
			env.defineVariable(TranslatorSymbols.Components, TranslatorSymbols.Components).forceAllSolutions();
			// From here on, each operator symbol is passed to its own constructor helper, and that
			// helper's result is forced at once.
			RelationType.DefineRelation(TranslatorSymbols.PlusAssignOperator, env, globals).forceAllSolutions();
			PairTypeConstructor2.Create(TranslatorSymbols.MinusAssignOperator, env, globals).forceAllSolutions();
			RelationConstructor2.DefineRelation(TranslatorSymbols.MultiplyAssignOperator, env, globals).forceAllSolutions();
			RecordTypeConstructor.DeclareTypeConstructor(TranslatorSymbols.DivideAssignOperator, env, globals).forceAllSolutions();
			RelationConstructor3.DefineTypeConstructor(TranslatorSymbols.ModuloAssignOperator, env, globals).forceAllSolutions();
			RelationConstructor.DeclareRelation(TranslatorSymbols.ShiftLeftAssignOperator, env, globals).forceAllSolutions();
			ListTypeConstructor.Create(TranslatorSymbols.ShiftRightAssignOperator, env, globals).forceAllSolutions();
			PairTypeConstructor.Create(TranslatorSymbols.UnsignedShiftRightAssignOperator, env, globals).forceAllSolutions();
			PairSwapConstructor.Declare(TranslatorSymbols.PreIncrementOperator, env, globals).forceAllSolutions();
			PairFlattenConstructor.Declare(TranslatorSymbols.PreDecrementOperator, env, globals).forceAllSolutions();
			ValueSequenceType.CreateValueTypeBinding(TranslatorSymbols.PostIncrementDollar, env, globals).forceAllSolutions();
			SequenceType.CreateTypeBinding(TranslatorSymbols.PostDecrementOperator, env, globals).forceAllSolutions();
			return 1;
		}

		/// <summary>
		/// Forces Compound.nil forty times in a row and then returns it, and initialize forces it
		/// once more; env and globals are not read.
		/// </summary>
		public Flowable NilSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			for (int i = 0; i < 40; i++)
			{
				Compound.nil.forceAllSolutions();
			}
			return Compound.nil;
		}
	}
}
