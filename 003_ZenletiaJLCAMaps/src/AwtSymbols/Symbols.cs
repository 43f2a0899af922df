using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.AwtSymbols
{
	/// <summary>
	/// Texts that the rules emit or test, from the field name and the rules that emit the same
	/// thing elsewhere. A field that nothing tells carries its own name, so a type test against it
	/// fails and text built from it shows what is missing.
	/// </summary>
	public class Constants
	{
		public static StringAtom DefaultModeValue = new StringAtom("DefaultModeValue");
		public static StringAtom ModePart1 = new StringAtom("System");
		public static StringAtom ModePart2 = new StringAtom("Drawing");
		public static StringAtom ModePart3 = new StringAtom("Drawing2D");
		public static StringAtom ModePart4 = new StringAtom("CombineMode");
		public static StringAtom ModePart5 = new StringAtom("Replace");
		public static StringAtom ModeTypeName = new StringAtom("System.Drawing.Drawing2D.CombineMode");
		public static StringAtom RectangleJavaType = new StringAtom("java.awt.Rectangle");
		public static StringAtom RectangleTypeName = new StringAtom("System.Drawing.Rectangle");
		public static StringAtom RegionTypeName = new StringAtom("System.Drawing.Region");
		public static StringAtom ResultTypeName = new StringAtom("System.Void");
		public static StringAtom SetClipName = new StringAtom("SetClip");
		public static StringAtom ShapeJavaType = new StringAtom("java.awt.Shape");
	}

	/// <summary>
	/// Atoms that the rules name by role, written from how the rules use each field: the pattern
	/// they bind, the functor they test, the function they look up, the text they emit. A field that
	/// nothing tells carries its own name as its spelling.
	/// </summary>
	public class Variables
	{
		public static SymbolAtom Access = SymbolTable.getSymbol("%dot");
		public static SymbolAtom Args = SymbolTable.getSymbol("expression");
		public static SymbolAtom ArgumentModifier = SymbolTable.getSymbol("%byval");
		public static SymbolAtom ArgumentValue = SymbolTable.getSymbol("%var");
		public static SymbolAtom Arguments = SymbolTable.getSymbol("%param");
		public static SymbolAtom Clip = SymbolTable.getSymbol("a");
		public static SymbolAtom ContextClass = SymbolTable.getSymbol("%public");
		public static SymbolAtom ContextMember = SymbolTable.getSymbol("%override");
		public static SymbolAtom Convert = SymbolTable.getSymbol("->");
		public static SymbolAtom ExecutingKey = SymbolTable.getSymbol("name");
		public static SymbolAtom Height = SymbolTable.getSymbol("b");
		public static SymbolAtom Invoke = SymbolTable.getSymbol("%call");
		public static SymbolAtom IsInstanceOf = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom JavaType = SymbolTable.getSymbol("$id");
		public static SymbolAtom MakeCall = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom MakeCallArgument = SymbolTable.getSymbol("%variable");
		public static SymbolAtom MakeCallArguments = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom MakeContext = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom Member = SymbolTable.getSymbol("c");
		public static SymbolAtom NewObject = SymbolTable.getSymbol("%new");
		public static SymbolAtom QualifiedCall = SymbolTable.getSymbol("$call");
		public static SymbolAtom Receiver = SymbolTable.getSymbol("$dot");
		public static SymbolAtom Target = SymbolTable.getSymbol("p");
		public static SymbolAtom TypeName = SymbolTable.getSymbol("%id");
		public static SymbolAtom Unchanged = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom UnqualifiedCall = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom Width = SymbolTable.getSymbol("p1");
		public static SymbolAtom X = SymbolTable.getSymbol("p2");
		public static SymbolAtom Y = SymbolTable.getSymbol("p3");
	}
}
