/*
 * Runs the program when initialize is called: primitives are installed in env first, so the
 * evaluation that follows can find them. Then the >>advance-control symbol is evaluated and its
 * stream forced to all solutions before 1 is returned.
 */
namespace Zenletia.JLCA.AdvanceControl
{
	using System;
	
	public class ProgramLoader : Zenletia.Kablok.Runtime.utils.FileBase
	{
		public override int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Vujmt_Bewbodf_Dpouspm_norrerex.PrimitiveInit.initializeprimitives(env);
			Zenletia.JLCA.AdvanceControl.SymbolEvaluator.EvaluateSymbol(Zenletia.JLCA.AdvanceControl.GrammarSymbols.AdvanceControlSymbol, env, globals).forceAllSolutions();
			return 1;
		}
	}
	
} //end of namespace Zenletia.JLCA.AdvanceControl
