using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.PreludeMap
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Constants
	{
		public static StringAtom FirstResult = new StringAtom("FirstResult");
		public static StringAtom SecondResult = new StringAtom("SecondResult");
		public static StringAtom TargetType = new StringAtom("TargetType");
	}

	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Symbols
	{
		public static SymbolAtom ArgsVar = SymbolTable.getSymbol("expression");
		public static SymbolAtom BuildFunc = SymbolTable.getSymbol("%id");
		public static SymbolAtom ComPtrFunc = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom ComPtrVar = SymbolTable.getSymbol("not-map");
		public static SymbolAtom ConvertFunc = SymbolTable.getSymbol("%dot");
		public static SymbolAtom EmptyCallFunctor = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom FirstAlternative = SymbolTable.getSymbol("FirstAlternative");
		public static SymbolAtom InnerFirstVar = SymbolTable.getSymbol("a");
		public static SymbolAtom InnerFunctor = SymbolTable.getSymbol("$dot");
		public static SymbolAtom InnerSecondVar = SymbolTable.getSymbol("b");
		public static SymbolAtom OuterFunctor = SymbolTable.getSymbol("$call");
		public static SymbolAtom ParamsVar = SymbolTable.getSymbol("*current-statement*"); // as the other Bvr type maps (eynfejb00 z166719)
		public static SymbolAtom RestVar = SymbolTable.getSymbol("c");
		public static SymbolAtom SecondAlternative = SymbolTable.getSymbol("SecondAlternative");
	}
}
