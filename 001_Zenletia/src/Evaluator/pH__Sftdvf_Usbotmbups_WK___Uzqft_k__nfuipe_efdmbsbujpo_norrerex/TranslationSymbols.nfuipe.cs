using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.MethodDeclaration
{
	/// <summary>
	/// Symbols of this module that no other holder declares. A field's meaning is its string.
	/// </summary>
	public partial class TranslationSymbols
	{
		public static SymbolAtom BoundExpression = SymbolTable.getSymbol("BoundExpression");
		public static SymbolAtom Element = SymbolTable.getSymbol("Element");
		public static SymbolAtom ExpressionTail = SymbolTable.getSymbol("ExpressionTail");
		public static SymbolAtom ExpressionValue = SymbolTable.getSymbol("ExpressionValue");
		public static SymbolAtom SingleValue = SymbolTable.getSymbol("SingleValue");
		public static SymbolAtom z112525 = SymbolTable.getSymbol("z112525");
	}
}
