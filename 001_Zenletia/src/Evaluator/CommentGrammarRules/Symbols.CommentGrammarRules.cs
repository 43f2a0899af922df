/*
 * Holds the grammar-rule names as public static SymbolAtom fields, each made once at class
 * initialization by SymbolTable.getSymbol from a string that, with one exception, equals the
 * field's name.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Fncfeefe_Dpnnfout_Hsbnnbs_Svmft_norrerex
{
	public partial class Symbols
	{
		/// <summary>
		/// The fields are not readonly, so assigning one replaces the symbol for every reader of
		/// this namespace's Symbols.
		/// </summary>
		public static SymbolAtom ArgumentsFunctor = SymbolTable.getSymbol("ArgumentsFunctor");
		public static SymbolAtom ArgumentsSegment = SymbolTable.getSymbol("ArgumentsSegment");
		public static SymbolAtom BlockBuilder = SymbolTable.getSymbol("BlockBuilder");
		public static SymbolAtom BodyPrefix = SymbolTable.getSymbol("BodyPrefix");
		public static SymbolAtom BodySegment = SymbolTable.getSymbol("BodySegment");
		public static SymbolAtom ClosingItem = SymbolTable.getSymbol("ClosingItem");
		/// <summary>
		/// Expression is the exception: its string is lowercase "expression", so it gives whatever
		/// symbol that spelling yields, not one named after the field.
		/// </summary>
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom FinalItem = SymbolTable.getSymbol("FinalItem");
		public static SymbolAtom Input = SymbolTable.getSymbol("Input");
		public static SymbolAtom LeadingItems = SymbolTable.getSymbol("LeadingItems");
		public static SymbolAtom LeadingValue = SymbolTable.getSymbol("LeadingValue");
		public static SymbolAtom ListBuilder = SymbolTable.getSymbol("ListBuilder");
		public static SymbolAtom PrefixItems = SymbolTable.getSymbol("PrefixItems");
		public static SymbolAtom PrimaryFunctor = SymbolTable.getSymbol("PrimaryFunctor");
		public static SymbolAtom RestSegment = SymbolTable.getSymbol("RestSegment");
		public static SymbolAtom SegmentFunctor = SymbolTable.getSymbol("SegmentFunctor");
		public static SymbolAtom SequenceBuilder = SymbolTable.getSymbol("SequenceBuilder");
		public static SymbolAtom StatementBuilder = SymbolTable.getSymbol("StatementBuilder");
		public static SymbolAtom TailSegment = SymbolTable.getSymbol("TailSegment");
		public static SymbolAtom TrailingItem = SymbolTable.getSymbol("TrailingItem");
	}
}
