/*
 * Looks up a fixed set of symbol atoms by name from SymbolTable once, in a static constructor, and
 * exposes each one as a public static field, so other code can name a symbol by field instead of
 * repeating its string. The strings fall into visible families: operators prefixed with $,
 * counterparts prefixed with %, predicates ending in ?, names wrapped in asterisks, and plain
 * hyphenated words. All state is in the shared static fields, and nothing depends on an instance.
 */
using Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__tubufnfou_fyqsfttjpot_norrerex
{
	public class TranslatorSymbols
	{
		/// <summary>
		/// Runs once, before the first static field access or instance creation, so no reader going
		/// through this class sees these fields unset. If any getSymbol call throws, the runtime
		/// raises a TypeInitializationException and keeps failing on every later access to the
		/// type, so one failed lookup breaks every user of the class.
		/// </summary>
		static TranslatorSymbols()
		{
			StInheritsPredicate = SymbolTable.getSymbol("st+inherits?");
			// The $ and % prefixes form pairs over the same operator text, for example "%pre++"
			// here and "$pre++" further down. Each is a separate string looked up on its own, so
			// the paired fields are not interchangeable.
			PreIncrementPercent = SymbolTable.getSymbol("%pre++");
			EqualPredicate = SymbolTable.getSymbol("equal?");
			MinusOperator = SymbolTable.getSymbol("$-");
			PostIncrementDollar = SymbolTable.getSymbol("$pos++");
			BooleanPredicate = SymbolTable.getSymbol("boolean?");
			GeneratedCastCs = SymbolTable.getSymbol("%generated-cast-cs");
			CType = SymbolTable.getSymbol("c-type");
			ClassName = SymbolTable.getSymbol("cl-name");
			CastOperator = SymbolTable.getSymbol("$cast");
			Components = SymbolTable.getSymbol("components");
			SelfSymbol = SymbolTable.getSymbol("self");
			S1Symbol = SymbolTable.getSymbol("s1");
			SuperSymbol = SymbolTable.getSymbol("$super");
			ResultSymbol = SymbolTable.getSymbol("result");
			NewArrayOperator = SymbolTable.getSymbol("$new-array");
			ConditionalOperator = SymbolTable.getSymbol("$?");
			ParenthesisOperator = SymbolTable.getSymbol("$parenthesis");
			ThisSymbol = SymbolTable.getSymbol("%this");
			NewName = SymbolTable.getSymbol("new-name");
			LeftType = SymbolTable.getSymbol("left-type");
			RightType = SymbolTable.getSymbol("right-type");
			OldCurrentStatement = SymbolTable.getSymbol("old-current-statement");
			NumberPredicate = SymbolTable.getSymbol("number?");
			// Unlike the other operator names, ">" has no $ or % prefix, so this field holds the
			// symbol for the bare character.
			GreaterThanOperator = SymbolTable.getSymbol(">");
			PercentMultiplyAssign = SymbolTable.getSymbol("%*=");
			PercentDivideAssign = SymbolTable.getSymbol("%/=");
			PercentAddAssign = SymbolTable.getSymbol("%+=");
			PercentSubtractAssign = SymbolTable.getSymbol("%-=");
			PercentShiftLeftAssign = SymbolTable.getSymbol("%<<=");
			PercentShiftRightAssign = SymbolTable.getSymbol("%>>=");
			PlusOperator = SymbolTable.getSymbol("$+");
			ShiftLeftOperator = SymbolTable.getSymbol("$<<");
			MultiplyOperator = SymbolTable.getSymbol("$*");
			// Names wrapped in asterisks, such as this one, "*target-language*",
			// "*current-statement*", "*callback-changed*" and "*inside-flow-control-statement*",
			// form their own family. The field names drop the asterisks, so search by the string
			// when looking for one.
			StatementsControl = SymbolTable.getSymbol("*statements-control*");
			ModuloOperator = SymbolTable.getSymbol("$%");
			TargetLanguage = SymbolTable.getSymbol("*target-language*");
			ComDllCallbackHandle = SymbolTable.getSymbol("com-ms-dll-callback-handle");
			Exp = SymbolTable.getSymbol("exp");
			GetExpType = SymbolTable.getSymbol("get-exp-type");
			TryToContractOp = SymbolTable.getSymbol("try-to-contract-op");
			CSharpLanguage = SymbolTable.getSymbol("csharp");
			// The bitwise compound forms are named in words ("$equal-bit-or", "$equal-bit-xor",
			// "$equal-bit-and") rather than by operator glyphs like the arithmetic compounds, even
			// though their fields read as BitOrAssignOperator and so on.
			BitOrAssignOperator = SymbolTable.getSymbol("$equal-bit-or");
			StringPredicate = SymbolTable.getSymbol("string?");
			BitXorAssignOperator = SymbolTable.getSymbol("$equal-bit-xor");
			TypeSymbol = SymbolTable.getSymbol("type");
			CurrentStatement = SymbolTable.getSymbol("*current-statement*");
			VjExpression = SymbolTable.getSymbol("vj-expression");
			CallXOperator = SymbolTable.getSymbol("callxoperator");
			VjStatementExpression = SymbolTable.getSymbol("vj-statement-expression");
			PlusAssignOperator = SymbolTable.getSymbol("$+=");
			MinusAssignOperator = SymbolTable.getSymbol("$-=");
			MultiplyAssignOperator = SymbolTable.getSymbol("$*=");
			DivideAssignOperator = SymbolTable.getSymbol("$/=");
			NameSymbol = SymbolTable.getSymbol("name");
			ShiftLeftAssignOperator = SymbolTable.getSymbol("$<<=");
			ShiftRightAssignOperator = SymbolTable.getSymbol("$>>=");
			// The three-character shifts "$>>>=" here and "$>>>" further down are separate strings
			// from the two-character "$>>=" and "$>>", and each one has its own field.
			UnsignedShiftRightAssignOperator = SymbolTable.getSymbol("$>>>=");
			FullRightSide = SymbolTable.getSymbol("full-right-side");
			LeftSideTrans = SymbolTable.getSymbol("left-side-trans");
			// This string and the next differ only in letter order ("trnas" versus "trans"), so
			// the two fields are looked up under distinct strings. The field names don't show
			// which spelling each carries, so check the string before using one in place of the
			// other.
			ClassNameTransAlt = SymbolTable.getSymbol("cl-name-trnas");
			ClassNameTranslation = SymbolTable.getSymbol("cl-name-trans");
			ExtendedExp = SymbolTable.getSymbol("extended-exp");
			OriginalExp = SymbolTable.getSymbol("original-exp");
			// "try-to-contract-operation" here and "try-to-contract-op" above are separate names,
			// each with its own field.
			TryToContractOperation = SymbolTable.getSymbol("try-to-contract-operation");
			LeftSideR = SymbolTable.getSymbol("left-side-r");
			RightSideR = SymbolTable.getSymbol("right-side-r");
			PercentModuloAssign = SymbolTable.getSymbol("%%=");
			NullPredicate = SymbolTable.getSymbol("null?");
			PreIncrementOperator = SymbolTable.getSymbol("$pre++");
			PercentPreDecrement = SymbolTable.getSymbol("%pre--");
			PreDecrementOperator = SymbolTable.getSymbol("$pre--");
			PercentPostIncrement = SymbolTable.getSymbol("%pos++");
			PercentPostDecrement = SymbolTable.getSymbol("%pos--");
			PostDecrementOperator = SymbolTable.getSymbol("$pos--");
			VjAssignmentExpression = SymbolTable.getSymbol("vj-assignment-expression");
			VjLiteral = SymbolTable.getSymbol("vj-literal");
			XSymbol = SymbolTable.getSymbol("x");
			IntegerOperator = SymbolTable.getSymbol("$integer");
			RestSymbol = SymbolTable.getSymbol("rest");
			CalcType = SymbolTable.getSymbol("calc-type");
			PercentNewArray = SymbolTable.getSymbol("%new-array");
			LeftSide = SymbolTable.getSymbol("left-side");
			RightSide = SymbolTable.getSymbol("right-side");
			PercentId = SymbolTable.getSymbol("%id");
			PercentDot = SymbolTable.getSymbol("%dot");
			Dims = SymbolTable.getSymbol("dims");
			Temp = SymbolTable.getSymbol("temp");
			DivideOperator = SymbolTable.getSymbol("$/");
			Trans = SymbolTable.getSymbol("trans");
			ShiftRightOperator = SymbolTable.getSymbol("$>>");
			PercentAssign = SymbolTable.getSymbol("%=");
			MtMap = SymbolTable.getSymbol("mt+map");
			GetHandle = SymbolTable.getSymbol("get-handle");
			PercentCall = SymbolTable.getSymbol("%call");
			PercentParam = SymbolTable.getSymbol("%param");
			BitAndAssignOperator = SymbolTable.getSymbol("$equal-bit-and");
			PercentCast = SymbolTable.getSymbol("%cast");
			DotOperator = SymbolTable.getSymbol("$dot");
			IdOperator = SymbolTable.getSymbol("$id");
			Expression = SymbolTable.getSymbol("expression");
			TypeExp = SymbolTable.getSymbol("type-exp");
			Tl = SymbolTable.getSymbol("tl");
			CallbackChanged = SymbolTable.getSymbol("*callback-changed*");
			NName = SymbolTable.getSymbol("n-name");
			AssignOperator = SymbolTable.getSymbol("$=");
			InsideFlowControlStatement = SymbolTable.getSymbol("*inside-flow-control-statement*");
			RemoveParen = SymbolTable.getSymbol("remove-paren");
			// The string is "gethash", with no hyphen, unlike most multi-word names here.
			GetHash = SymbolTable.getSymbol("gethash");
			ArrayOperator = SymbolTable.getSymbol("$array");
			Dim = SymbolTable.getSymbol("dim");
			ForceType = SymbolTable.getSymbol("force-type");
			CallOperator = SymbolTable.getSymbol("$call");
			UnsignedShiftRightOperator = SymbolTable.getSymbol("$>>>");
			GetTypeSymbol = SymbolTable.getSymbol("get-type");
			ModuloAssignOperator = SymbolTable.getSymbol("$%=");
			AddPreStats = SymbolTable.getSymbol("add-pre-stats");
			// The last lookup, "->", like ">", carries no $ or % prefix.
			ArrowOperator = SymbolTable.getSymbol("->");
		}
		/// <summary>
		/// Instances carry no state because every field is static, so reading the symbols never
		/// requires creating one.
		/// </summary>
		public TranslatorSymbols()
		{
		}
		/// <summary>
		/// Declared in the same order as the assignments above. Adding a symbol takes both a name
		/// here and an assignment in the static constructor, because a declared field that is never
		/// assigned stays null. The fields are writable, so a reassignment anywhere is seen by
		/// every reader.
		/// </summary>
		public static SymbolAtom StInheritsPredicate, PreIncrementPercent, EqualPredicate, MinusOperator, PostIncrementDollar, BooleanPredicate, GeneratedCastCs, CType, ClassName, CastOperator, Components, SelfSymbol, S1Symbol, SuperSymbol, ResultSymbol, NewArrayOperator, ConditionalOperator, ParenthesisOperator, ThisSymbol, NewName, LeftType, RightType, OldCurrentStatement, NumberPredicate, GreaterThanOperator, PercentMultiplyAssign, PercentDivideAssign, PercentAddAssign, PercentSubtractAssign, PercentShiftLeftAssign, PercentShiftRightAssign, PlusOperator, ShiftLeftOperator, MultiplyOperator, StatementsControl, ModuloOperator, TargetLanguage, ComDllCallbackHandle, Exp, GetExpType, TryToContractOp, CSharpLanguage, BitOrAssignOperator, StringPredicate, BitXorAssignOperator, TypeSymbol, CurrentStatement, VjExpression, CallXOperator, VjStatementExpression, PlusAssignOperator, MinusAssignOperator, MultiplyAssignOperator, DivideAssignOperator, NameSymbol, ShiftLeftAssignOperator, ShiftRightAssignOperator, UnsignedShiftRightAssignOperator, FullRightSide, LeftSideTrans, ClassNameTransAlt, ClassNameTranslation, ExtendedExp, OriginalExp, TryToContractOperation, LeftSideR, RightSideR, PercentModuloAssign, NullPredicate, PreIncrementOperator, PercentPreDecrement, PreDecrementOperator, PercentPostIncrement, PercentPostDecrement, PostDecrementOperator, VjAssignmentExpression, VjLiteral, XSymbol, IntegerOperator, RestSymbol, CalcType, PercentNewArray, LeftSide, RightSide, PercentId, PercentDot, Dims, Temp, DivideOperator, Trans, ShiftRightOperator, PercentAssign, MtMap, GetHandle, PercentCall, PercentParam, BitAndAssignOperator, PercentCast, DotOperator, IdOperator, Expression, TypeExp, Tl, CallbackChanged, NName, AssignOperator, InsideFlowControlStatement, RemoveParen, GetHash, ArrayOperator, Dim, ForceType, CallOperator, UnsignedShiftRightOperator, GetTypeSymbol, ModuloAssignOperator, AddPreStats, ArrowOperator;
	}
	
}
