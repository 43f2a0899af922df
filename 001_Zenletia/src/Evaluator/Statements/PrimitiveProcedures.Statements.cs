/*
 * Adds to PrimitiveProcedures one static symbol, ContinueLabelValue, made from a string spelled
 * like the field.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__gmpx_dpouspm_tubufnfout_norrerex
{
	public partial class PrimitiveProcedures
	{
		public static SymbolAtom ContinueLabelValue = SymbolTable.getSymbol("ContinueLabelValue");
	}
}
