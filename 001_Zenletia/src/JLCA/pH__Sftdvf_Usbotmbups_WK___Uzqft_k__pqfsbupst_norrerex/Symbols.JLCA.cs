using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	public partial class Symbols
	{
		// $!='s rule strips the right side's parentheses and casts a bare ($super) to the left's type
		// with (%this), as the $= rule (Evaluator/RuleClosure4.cs MatchClause) spells the same call.
		public static SymbolAtom m19182 = SymbolTable.getSymbol("$super");
		public static SymbolAtom z119179 = SymbolTable.getSymbol("remove-paren");
		public static SymbolAtom z119183 = SymbolTable.getSymbol("%this");
	}
}
