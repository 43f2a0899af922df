using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_qsfdfefodf_svmft_norrerex
{
	using OperatorSymbols = Zenletia.Evaluator.OperatorRules.OperatorSymbols;
	/// <summary>
	/// FlowStage49's rules for another precedence level: variants 1 to 4 build Add, ShiftRight, ShiftLeft and Is.
	/// </summary>
	public class FlowStage52 : FlowStage49
	{
		public FlowStage52(int cid, Environment env, Globals globals) : base(cid, env, globals) {
		}
		protected override SymbolAtom[] Operators { get { return new SymbolAtom[] { OperatorSymbols.AddSymbol, OperatorSymbols.ShiftRightSymbol, OperatorSymbols.ShiftLeftSymbol, OperatorSymbols.IsSymbol }; } }
	}
}
