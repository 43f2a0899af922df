/*
 * Holds SymbolAtom constants, each fetched once from SymbolTable.getSymbol by a static field
 * initializer, so readers share the atoms held in these fields. The texts are used verbatim,
 * prefixes included: >> on the old and new parameter, modifier and declaration symbols, % on id,
 * var, variable, byval and public, and stars around *awt-special-maps-table*.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.JLCA.Closures6
{
	/// <summary>
	/// Initializers run in textual order on first use of the class. An exception thrown by
	/// getSymbol surfaces as a TypeInitializationException, and the type then stays unusable. The
	/// fields are not readonly, so reassigning one affects every reader.
	/// </summary>
	public class WellKnownSymbols
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewModifiersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// %var here and %variable at VariableSymbol are separate symbols with different text;
		/// neither field stands in for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AwtSpecialMapsTableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*awt-special-maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByValSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashTableEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-table-equal");
		/// <summary>
		/// list* keeps its trailing star, and hash-table-equal keeps its hyphens; each text is
		/// passed to getSymbol exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
	}

}
