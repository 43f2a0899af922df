using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__pqfsbupst_norrerex
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// </summary>
	public partial class ConstantPool
	{
		public static SymbolAtom TypeConstant = SymbolTable.getSymbol("TypeConstant");
		public static SymbolAtom m18598 = SymbolTable.getSymbol("m18598");
		public static SymbolAtom m18606 = SymbolTable.getSymbol("m18606");
		public static SymbolAtom m18608 = SymbolTable.getSymbol("m18608");
		public static StringAtom z118579 = new StringAtom("java.lang.String");
		public static SymbolAtom z118595 = SymbolTable.getSymbol("z118595");
		public static SymbolAtom z118605 = SymbolTable.getSymbol("z118605");
		// $>>>'s support method, the name list's URShiftName (TypeOperators/m18558.cs ConstantPool).
		public static StringAtom z118857 = new StringAtom("URShift");
	}
}
