using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// </summary>
	public partial class PrimitiveProcedures
	{
		public static SymbolAtom ContinueLabel = SymbolTable.getSymbol("ContinueLabel");
		public static SymbolAtom DefaultContinueLabel = SymbolTable.getSymbol("DefaultContinueLabel");
		public static SymbolAtom IndexOffset = SymbolTable.getSymbol("IndexOffset");
		public static SymbolAtom IterativeMarker = SymbolTable.getSymbol("IterativeMarker");
		public static SymbolAtom NoLabel = SymbolTable.getSymbol("NoLabel");
		public static SymbolAtom m22978 = SymbolTable.getSymbol("m22978");
		public static SymbolAtom m24224 = SymbolTable.getSymbol("m24224");
	}
}
