/*
 * Interns the symbol %integer once, at class initialization, as a public static SymbolAtom of
 * Keywords.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__uzqft_norrerex
{
	public partial class Keywords
	{
		public static SymbolAtom z124755 = SymbolTable.getSymbol("%integer");
	}
}
