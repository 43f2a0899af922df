using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public partial class Symbols
	{
		public static SymbolAtom m19182 = SymbolTable.getSymbol("m19182");
		public static SymbolAtom z119179 = SymbolTable.getSymbol("z119179");
		public static SymbolAtom z119183 = SymbolTable.getSymbol("z119183");
	}
}
