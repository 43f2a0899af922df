using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator
{
	/// <summary>
	/// Constants of the embedded-comments module that no other holder declares. ConstantOperand is
	/// the operand that the same rewrite passes under the name m44170.
	/// </summary>
	public partial class TranslationConstants
	{
		public static SymbolAtom m44170 = SymbolTable.getSymbol("m44170");
		public static SymbolAtom ConstantOperand = SymbolTable.getSymbol("m44170");
	}
}
