using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// </summary>
	public partial class Primitives
	{
		public static SymbolAtom m24486 = SymbolTable.getSymbol("m24486");
		public static SymbolAtom m25060 = SymbolTable.getSymbol("m25060");
		public static SymbolAtom z124485 = SymbolTable.getSymbol("z124485");
		public static SymbolAtom z125059 = SymbolTable.getSymbol("z125059");
	}
}
