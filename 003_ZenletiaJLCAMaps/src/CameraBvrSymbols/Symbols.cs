using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.CameraBvrSymbols
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Consts
	{
		public static StringAtom FallbackValue = new StringAtom("FallbackValue");
		public static StringAtom PrimaryValue = new StringAtom("PrimaryValue");
		public static StringAtom SelectorName = new StringAtom("SelectorName");
	}

	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Vars
	{
		public static SymbolAtom AlternateKeyword = SymbolTable.getSymbol("AlternateKeyword");
		public static SymbolAtom ArgumentList = SymbolTable.getSymbol("expression");
		public static SymbolAtom FirstArgument = SymbolTable.getSymbol("a");
		public static SymbolAtom FirstDefault = SymbolTable.getSymbol("current-class");
		public static SymbolAtom Functor = SymbolTable.getSymbol("$call");
		public static SymbolAtom InnerConstructor = SymbolTable.getSymbol("%call");
		public static SymbolAtom InnerFunction = SymbolTable.getSymbol("%id");
		public static SymbolAtom OuterConstructor = SymbolTable.getSymbol("%new");
		public static SymbolAtom OuterFunction = SymbolTable.getSymbol("%dot");
		public static SymbolAtom PrimaryKeyword = SymbolTable.getSymbol("PrimaryKeyword");
		public static SymbolAtom RestSegment = SymbolTable.getSymbol("b");
		public static SymbolAtom SecondArgument = SymbolTable.getSymbol("c");
		public static SymbolAtom SecondDefault = SymbolTable.getSymbol("%param");
		public static SymbolAtom Selector = SymbolTable.getSymbol("not-map");
		public static SymbolAtom TwoArgumentResult = SymbolTable.getSymbol("not-map");
	}
}
