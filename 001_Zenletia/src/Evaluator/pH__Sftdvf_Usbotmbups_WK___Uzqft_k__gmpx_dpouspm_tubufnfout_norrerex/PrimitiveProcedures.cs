using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// m22978 and DefaultContinueLabel are the first values of continue-label-name ($do's and
	/// $while's), which their rules compare with NoLabel (RuleClosure, DispatchClosure) and with
	/// m22978 (SolverClosure) to tell that no continue label was asked for yet: the NoLabel marker.
	/// </summary>
	public partial class PrimitiveProcedures
	{
		public static SymbolAtom ContinueLabel = SymbolTable.getSymbol("ContinueLabel");
		public static SymbolAtom DefaultContinueLabel = SymbolTable.getSymbol("NoLabel");
		public static SymbolAtom IndexOffset = SymbolTable.getSymbol("IndexOffset");
		public static SymbolAtom IterativeMarker = SymbolTable.getSymbol("IterativeMarker");
		public static SymbolAtom NoLabel = SymbolTable.getSymbol("NoLabel");
		public static SymbolAtom m22978 = SymbolTable.getSymbol("NoLabel");
		public static SymbolAtom m24224 = SymbolTable.getSymbol("m24224");
	}
}
