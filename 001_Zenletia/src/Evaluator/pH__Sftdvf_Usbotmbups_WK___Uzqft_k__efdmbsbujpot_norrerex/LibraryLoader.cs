/*
 * Sets up an evaluation environment in one fixed order: primitives first, then a run of nil
 * forcings, then numbered closures bound to symbol names, and finally the $unit, $import, $extends
 * and $$implements declarations. forceAllSolutions is called on each step's result before the next
 * step starts.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;



namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex
{
	public class LibraryLoader : FileBase
	{
		/// <summary>
		/// Returns 1 on every path; nothing here catches exceptions, so a failure in any step
		/// propagates to the caller and leaves the later steps undone.
		/// </summary>
		public int initialize(Environment env, Globals globals)
		{
			PrimitiveInitializer.initializeprimitives(env);
			
			(this.BuildNilFlowable(env, globals)).forceAllSolutions();
			
			// The EvaluationClosure objects share this env and globals and differ only in their
			// leading integer, 0 through 3.
			env.defineVariable(SymbolNames.CleanCurrentClassGlobalVars, new EvaluationClosure(0, env, globals)).forceAllSolutions();
			
			env.defineVariable(SymbolNames.InitConstantTypeHandles, new EvaluationClosure(1, env, globals)).forceAllSolutions();
			
			// The $unit type (the compilation unit) is declared and bound to its constructor.
			Zenletia.Evaluator.TypeDeclarations.TypeDeclarationConstructor.Define(SymbolNames.DollarUnit, env, globals).forceAllSolutions();
			
			// $import goes through RuleType, $extends through SegmentPatternType and $$implements
			// through TypeDeclaration.CreateTypeVariable, so each of these symbols is declared by
			// a different helper than $unit.
			RuleType.DeclareRuleType(SymbolNames.DollarImport, env, globals).forceAllSolutions();
			
			env.defineVariable(SymbolNames.TempPatchContract, new EvaluationClosure(2, env, globals)).forceAllSolutions();
			
			env.defineVariable(SymbolNames.TempPatchContract, new EvaluationClosure(3, env, globals)).forceAllSolutions();
			
			SegmentPatternType.DeclareSegmentType(SymbolNames.DollarExtends, env, globals).forceAllSolutions();
			
			TypeDeclaration.CreateTypeVariable(SymbolNames.DollarDollarImplements, env, globals).forceAllSolutions();
			
			return 1;
		}
		
		/// <summary>
		/// Calls forceAllSolutions on Compound.nil forty times in a row and then returns
		/// Compound.nil itself, so the forceAllSolutions call that initialize makes on the result
		/// forces it a forty-first time.
		/// </summary>
		public Flowable BuildNilFlowable(Environment env, Globals globals)
		{
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			(Compound.nil).forceAllSolutions();
			
			return Compound.nil;
		}
	}
}
