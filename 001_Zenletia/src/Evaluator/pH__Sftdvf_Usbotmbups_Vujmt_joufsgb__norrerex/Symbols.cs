/*
 * Holds symbols for this module as static SymbolAtom fields, each made once by
 * SymbolTable.getSymbol. All but one use the field's own name as the string.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_Vujmt_joufsgb__norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// </summary>
	public partial class Symbols
	{
		/// <summary>
		/// AllSolutions is not spelled like its field: it is made from "callxoperator", so code
		/// comparing against it tests for that name.
		/// </summary>
		public static SymbolAtom AllSolutions = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom ApplyOperator = SymbolTable.getSymbol("ApplyOperator");
		public static SymbolAtom Element = SymbolTable.getSymbol("Element");
		public static SymbolAtom FirstArg = SymbolTable.getSymbol("FirstArg");
		public static SymbolAtom ListOperator = SymbolTable.getSymbol("ListOperator");
		public static SymbolAtom MapOperator = SymbolTable.getSymbol("MapOperator");
		public static SymbolAtom NextArg = SymbolTable.getSymbol("NextArg");
		public static SymbolAtom PairOperator = SymbolTable.getSymbol("PairOperator");
		public static SymbolAtom RestArgs = SymbolTable.getSymbol("RestArgs");
		public static SymbolAtom SecondArg = SymbolTable.getSymbol("SecondArg");
	}
}
