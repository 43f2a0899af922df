using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// </summary>
	public partial class TranslationConstants
	{
		public static SymbolAtom InnerValue = SymbolTable.getSymbol("InnerValue");
		public static SymbolAtom TrailingValue = SymbolTable.getSymbol("TrailingValue");
	}
}
