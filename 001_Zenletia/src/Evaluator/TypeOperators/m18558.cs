/*
 * Holds the symbol atoms that the type-operator rules compare against and build with, plus a few
 * constant atoms. Symbols' static constructor asks SymbolTable.getSymbol for each field by a text,
 * so a field's name can differ from the symbol it holds, and several fields request the same text.
 * ConstantPool creates one integer atom and several string atoms the same way. Because both
 * classes have explicit static constructors, C# runs each once, before the first access to any of
 * its fields, so readers never see a field before its assignment.
 */
using System;
namespace Zenletia.Evaluator.TypeOperators
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	
	/// <summary>
	/// Java-prefixed fields all request texts starting with %. Target-prefixed fields request texts
	/// starting with $, except TargetLanguageSymbol, which requests *target-language*. The fields
	/// are public, static and not readonly, so an assignment anywhere else changes what every
	/// reader of that field gets.
	/// </summary>
	public class Symbols
{
	public static SymbolAtom JavaConditionalSymbol;
	public static SymbolAtom TargetGreaterOrEqualSymbol;
	public static SymbolAtom JavaThisSymbol;
	/// <summary>
	/// Despite its name, this field is assigned the text null?, so code comparing against
	/// FlatMapSymbol is comparing against null?.
	/// </summary>
	public static SymbolAtom FlatMapSymbol;
	public static SymbolAtom LeftTypeSymbol;
	public static SymbolAtom RightTypeSymbol;
	public static SymbolAtom NewRightSideSymbol;
	public static SymbolAtom JavaPlusSymbol;
	public static SymbolAtom TargetLanguageSymbol;
	/// <summary>
	/// Holds supp-stackstring; SupportUnsignedShiftSymbol likewise holds supp-urshift.
	/// </summary>
	public static SymbolAtom SupportStackStringSymbol;
	public static SymbolAtom JavaShiftRightSymbol;
	public static SymbolAtom JavaLessSymbol;
	public static SymbolAtom StringTypeSymbol;
	public static SymbolAtom JavaLessOrEqualSymbol;
	public static SymbolAtom JavaGreaterOrEqualSymbol;
	public static SymbolAtom JavaEqualSymbol;
	public static SymbolAtom JavaBitAndSymbol;
	public static SymbolAtom JavaBitXorSymbol;
	public static SymbolAtom AddPreStatementsSymbol;
	public static SymbolAtom JavaAndSymbol;
	public static SymbolAtom JavaOrSymbol;
	public static SymbolAtom JavaMultiplyAssignSymbol;
	public static SymbolAtom ArrowSymbol;
	public static SymbolAtom NewLeftSideSymbol;
	public static SymbolAtom JavaMinusAssignSymbol;
	public static SymbolAtom JavaShiftLeftAssignSymbol;
	public static SymbolAtom JavaShiftRightAssignSymbol;
	public static SymbolAtom JavaBitAndAssignSymbol;
	public static SymbolAtom JavaBitXorAssignSymbol;
	public static SymbolAtom JavaBitOrAssignSymbol;
	public static SymbolAtom JavaNotEqualSymbol;
	public static SymbolAtom TargetPlusSymbol;
	public static SymbolAtom TargetShiftLeftSymbol;
	public static SymbolAtom JavaMultiplySymbol;
	public static SymbolAtom TargetMultiplySymbol;
	public static SymbolAtom SupportUnsignedShiftSymbol;
	public static SymbolAtom TargetDivideSymbol;
	public static SymbolAtom TargetBooleanSymbol;
	public static SymbolAtom TargetModuloSymbol;
	/// <summary>
	/// Holds rigth-type, spelled as written. RightTypeSymbol requests right-type, so the two fields
	/// ask for different texts.
	/// </summary>
	public static SymbolAtom RigthTypeSymbol;
	public static SymbolAtom TargetShiftRightSymbol;
	public static SymbolAtom TargetUnsignedShiftRightSymbol;
	public static SymbolAtom TargetAndSymbol;
	public static SymbolAtom ForceTypeSymbol;
	public static SymbolAtom JavaNotSymbol;
	public static SymbolAtom TargetNotSymbol;
	public static SymbolAtom ResultTypeSymbol;
	public static SymbolAtom TargetBitAndSymbol;
	/// <summary>
	/// Holds try-to-contract-op, not a mapping name.
	/// </summary>
	public static SymbolAtom MapSymbol;
	public static SymbolAtom TargetBitAndAssignSymbol;
	public static SymbolAtom PrintWarningSymbol;
	/// <summary>
	/// Holds $equal-bit-or, the counterpart of TargetBitAndAssignSymbol's $equal-bit-and and
	/// TargetBitXorAssignSymbol's $equal-bit-xor.
	/// </summary>
	public static SymbolAtom TypeTag;
	public static SymbolAtom TargetBitXorSymbol;
	public static SymbolAtom TargetBitXorAssignSymbol;
	public static SymbolAtom JavaBitNotSymbol;
	public static SymbolAtom TargetBitNotSymbol;
	public static SymbolAtom TargetLessOrEqualSymbol;
	public static SymbolAtom TargetGreaterSymbol;
	public static SymbolAtom TargetSuperSymbol;
	public static SymbolAtom CheckForCastSymbol;
	public static SymbolAtom TargetNotEqualSymbol;
	public static SymbolAtom TargetEqualSymbol;
	/// <summary>
	/// Holds tl.
	/// </summary>
	public static SymbolAtom HeadSymbol;
	public static SymbolAtom TargetLessSymbol;
	/// <summary>
	/// Holds $=, next to TargetEqualSymbol's $== and JavaAssignSymbol's %=.
	/// </summary>
	public static SymbolAtom ZipSymbol;
	public static SymbolAtom ExpressionPairSymbol;
	public static SymbolAtom ExpressionSymbol;
	public static SymbolAtom MethodLowerContextTokenSymbol;
	public static SymbolAtom LongSymbol;
	/// <summary>
	/// Holds self.
	/// </summary>
	public static SymbolAtom ProductSymbol;
	/// <summary>
	/// Holds type, which ExpressionTypeConstructor.DefineTypeAccessors binds to nil.
	/// </summary>
	public static SymbolAtom ListSymbol;
	public static SymbolAtom TargetCharSymbol;
	public static SymbolAtom AddSupportSymbol;
	public static SymbolAtom StatementsControlSymbol;
	public static SymbolAtom DiffReturnValueLogSymbol;
	public static SymbolAtom GetSupportClassNameSymbol;
	public static SymbolAtom MinusSymbol;
	public static SymbolAtom IsNumberSymbol;
	public static SymbolAtom GetHandleSymbol;
	public static SymbolAtom RightSideParamsSymbol;
	public static SymbolAtom TargetMinusSymbol;
	public static SymbolAtom GreaterOrEqualSymbol;
	public static SymbolAtom RemoveParenSymbol;
	/// <summary>
	/// FirstSymbol holds left-side and TailSymbol holds right-side: the two names
	/// ExpressionTypeConstructor.match binds for a two-element compound.
	/// </summary>
	public static SymbolAtom FirstSymbol;
	public static SymbolAtom TailSymbol;
	public static SymbolAtom JavaIdSymbol;
	public static SymbolAtom JavaDotSymbol;
	/// <summary>
	/// Holds get-exp-type, bound by DefineTypeAccessors to ConditionClosure number 0.
	/// </summary>
	public static SymbolAtom CoreSymbol;
	public static SymbolAtom CSharpSymbol;
	/// <summary>
	/// Holds trans, bound by ExpressionTypeConstructor.execbody.
	/// </summary>
	public static SymbolAtom ClosureSymbol;
	public static SymbolAtom JavaParenSymbol;
	public static SymbolAtom JavaIntegerSymbol;
	public static SymbolAtom VRightTypeSymbol;
	/// <summary>
	/// Holds type-exp?.
	/// </summary>
	public static SymbolAtom PairSymbol;
	public static SymbolAtom GetCompleteNameSymbol;
	public static SymbolAtom JavaMinusSymbol;
	public static SymbolAtom JavaShiftLeftSymbol;
	public static SymbolAtom JavaAssignSymbol;
	public static SymbolAtom JavaGreaterSymbol;
	/// <summary>
	/// Holds callxoperator, the same text FailSymbol requests.
	/// </summary>
	public static SymbolAtom EmptyMarkSymbol;
	public static SymbolAtom TargetGeneratedCastSymbol;
	public static SymbolAtom VLeftTypeSymbol;
	public static SymbolAtom JavaParamSymbol;
	public static SymbolAtom JavaBitOrSymbol;
	public static SymbolAtom XSymbol;
	public static SymbolAtom JavaCastSymbol;
	public static SymbolAtom JavaCallSymbol;
	public static SymbolAtom JavaDivideAssignSymbol;
	public static SymbolAtom JavaPlusAssignSymbol;
	public static SymbolAtom IsEqualSymbol;
	public static SymbolAtom GetTypeSymbol;
	public static SymbolAtom TargetIdSymbol;
	public static SymbolAtom JavaDivideSymbol;
	/// <summary>
	/// Holds vj-expression, the type name ExpressionTypeConstructor declares and binds itself
	/// under.
	/// </summary>
	public static SymbolAtom TypeNameSymbol;
	public static SymbolAtom JavaModuloSymbol;
	public static SymbolAtom TargetIntegerSymbol;
	public static SymbolAtom TargetOrSymbol;
	/// <summary>
	/// Holds calc-type, bound by execbody to ConditionClosure number 1.
	/// </summary>
	public static SymbolAtom ApplySymbol;
	/// <summary>
	/// Holds $bit-or. TargetOrSymbol holds $or, so $bit-or and $or are separate texts.
	/// </summary>
	public static SymbolAtom RestSymbol;
	public static SymbolAtom JavaIsSymbol;
	/// <summary>
	/// The fields from here on mostly request texts that fields above already request. They are
	/// assigned after the existing explanatory block in the static constructor.
	/// </summary>
	public static SymbolAtom ArgumentMarkSymbol;
	public static SymbolAtom BackwardConstructorSymbol;
	public static SymbolAtom BackwardPairSymbol;
	public static SymbolAtom BinaryOperatorSymbol;
	public static SymbolAtom BinaryTypeSymbol;
	public static SymbolAtom CollectPairSymbol;
	public static SymbolAtom CombineSymbol;
	public static SymbolAtom ConsResultSymbol;
	public static SymbolAtom ConstructorNameSymbol;
	public static SymbolAtom ConvertSymbol;
	public static SymbolAtom DefineSymbol;
	public static SymbolAtom DefinitionArgumentSymbol;
	public static SymbolAtom DefinitionCheckSymbol;
	public static SymbolAtom DefinitionSymbol;
	public static SymbolAtom EqualFunctorSymbol;
	public static SymbolAtom ErrorSymbol;
	public static SymbolAtom EvaluateSymbol;
	public static SymbolAtom ExpectedTypeSymbol;
	public static SymbolAtom FailSymbol;
	public static SymbolAtom ForwardConstructorSymbol;
	public static SymbolAtom ForwardPairSymbol;
	public static SymbolAtom HeadFunctorSymbol;
	public static SymbolAtom InitialListSymbol;
	public static SymbolAtom MarkerSymbol;
	public static SymbolAtom MatchSymbol;
	public static SymbolAtom PairOperatorSymbol;
	public static SymbolAtom PairTypeSymbol;
	public static SymbolAtom PlainFunctorSymbol;
	public static SymbolAtom PlainValueSymbol;
	public static SymbolAtom QueryFunctorSymbol;
	public static SymbolAtom ResultSymbol;
	public static SymbolAtom StepSymbol;
	public static SymbolAtom TypeOfSymbol;
	public static SymbolAtom TypedValueSymbol;
	public static SymbolAtom ValueOperatorSymbol;
	public static SymbolAtom ValueSymbol;
	public static SymbolAtom ValueTypeSymbol;
	public static SymbolAtom WrapSymbol;
    /// <summary>
    /// Runs once per application domain. If getSymbol throws here, C# wraps the exception in
    /// TypeInitializationException, and that access and every later access to any Symbols field
    /// fail.
    /// </summary>
    static Symbols()
    {
        JavaConditionalSymbol = SymbolTable.getSymbol("%?");
        TargetGreaterOrEqualSymbol = SymbolTable.getSymbol("$>=");
        JavaThisSymbol = SymbolTable.getSymbol("%this");
        FlatMapSymbol = SymbolTable.getSymbol("null?");
        LeftTypeSymbol = SymbolTable.getSymbol("left-type");
        RightTypeSymbol = SymbolTable.getSymbol("right-type");
        NewRightSideSymbol = SymbolTable.getSymbol("new-right-side");
        JavaPlusSymbol = SymbolTable.getSymbol("%+");
        // *target-language* is also requested by DefinitionArgumentSymbol and ExpectedTypeSymbol.
        TargetLanguageSymbol = SymbolTable.getSymbol("*target-language*");
        SupportStackStringSymbol = SymbolTable.getSymbol("supp-stackstring");
        JavaShiftRightSymbol = SymbolTable.getSymbol("%>>");
        JavaLessSymbol = SymbolTable.getSymbol("%<");
        StringTypeSymbol = SymbolTable.getSymbol("*string-type*");
        JavaLessOrEqualSymbol = SymbolTable.getSymbol("%<=");
        JavaGreaterOrEqualSymbol = SymbolTable.getSymbol("%>=");
        JavaEqualSymbol = SymbolTable.getSymbol("%==");
        JavaBitAndSymbol = SymbolTable.getSymbol("%bit-and");
        JavaBitXorSymbol = SymbolTable.getSymbol("%bit-xor");
        AddPreStatementsSymbol = SymbolTable.getSymbol("add-pre-stats");
        JavaAndSymbol = SymbolTable.getSymbol("%and");
        JavaOrSymbol = SymbolTable.getSymbol("%or");
        JavaMultiplyAssignSymbol = SymbolTable.getSymbol("%*=");
        // -> is also requested by ConvertSymbol, PlainValueSymbol and WrapSymbol, four fields in
        // all.
        ArrowSymbol = SymbolTable.getSymbol("->");
        NewLeftSideSymbol = SymbolTable.getSymbol("new-left-side");
        JavaMinusAssignSymbol = SymbolTable.getSymbol("%-=");
        JavaShiftLeftAssignSymbol = SymbolTable.getSymbol("%<<=");
        JavaShiftRightAssignSymbol = SymbolTable.getSymbol("%>>=");
        JavaBitAndAssignSymbol = SymbolTable.getSymbol("%bit-and=");
        JavaBitXorAssignSymbol = SymbolTable.getSymbol("%bit-xor=");
        JavaBitOrAssignSymbol = SymbolTable.getSymbol("%bit-or=");
        JavaNotEqualSymbol = SymbolTable.getSymbol("%!=");
        // $+ is the symbol ExpressionTypeConstructor hands to its TypeConstructor base.
        TargetPlusSymbol = SymbolTable.getSymbol("$+");
        TargetShiftLeftSymbol = SymbolTable.getSymbol("$<<");
        JavaMultiplySymbol = SymbolTable.getSymbol("%*");
        TargetMultiplySymbol = SymbolTable.getSymbol("$*");
        SupportUnsignedShiftSymbol = SymbolTable.getSymbol("supp-urshift");
        TargetDivideSymbol = SymbolTable.getSymbol("$/");
        // $boolean is also requested by InitialListSymbol, PlainFunctorSymbol and
        // QueryFunctorSymbol.
        TargetBooleanSymbol = SymbolTable.getSymbol("$boolean");
        TargetModuloSymbol = SymbolTable.getSymbol("$%");
        RigthTypeSymbol = SymbolTable.getSymbol("rigth-type");
        TargetShiftRightSymbol = SymbolTable.getSymbol("$>>");
        TargetUnsignedShiftRightSymbol = SymbolTable.getSymbol("$>>>");
        TargetAndSymbol = SymbolTable.getSymbol("$and");
        // force-type is also requested by ConsResultSymbol and TypedValueSymbol.
        ForceTypeSymbol = SymbolTable.getSymbol("force-type");
        JavaNotSymbol = SymbolTable.getSymbol("%!");
        TargetNotSymbol = SymbolTable.getSymbol("$!");
        ResultTypeSymbol = SymbolTable.getSymbol("result-type");
        TargetBitAndSymbol = SymbolTable.getSymbol("$bit-and");
        MapSymbol = SymbolTable.getSymbol("try-to-contract-op");
        TargetBitAndAssignSymbol = SymbolTable.getSymbol("$equal-bit-and");
        PrintWarningSymbol = SymbolTable.getSymbol("do-print-warning");
        TypeTag = SymbolTable.getSymbol("$equal-bit-or");
        TargetBitXorSymbol = SymbolTable.getSymbol("$bit-xor");
        TargetBitXorAssignSymbol = SymbolTable.getSymbol("$equal-bit-xor");
        JavaBitNotSymbol = SymbolTable.getSymbol("%bit-not");
        TargetBitNotSymbol = SymbolTable.getSymbol("$bit-not");
        TargetLessOrEqualSymbol = SymbolTable.getSymbol("$<=");
        TargetGreaterSymbol = SymbolTable.getSymbol("$>");
        TargetSuperSymbol = SymbolTable.getSymbol("$super");
        CheckForCastSymbol = SymbolTable.getSymbol("check-for-cast");
        TargetNotEqualSymbol = SymbolTable.getSymbol("$!=");
        TargetEqualSymbol = SymbolTable.getSymbol("$==");
        HeadSymbol = SymbolTable.getSymbol("tl");
        TargetLessSymbol = SymbolTable.getSymbol("$<");
        ZipSymbol = SymbolTable.getSymbol("$=");
        // epair is also requested by DefineSymbol and DefinitionCheckSymbol.
        ExpressionPairSymbol = SymbolTable.getSymbol("epair");
        ExpressionSymbol = SymbolTable.getSymbol("expression");
        MethodLowerContextTokenSymbol = SymbolTable.getSymbol("ids-method-lower-context-token");
        LongSymbol = SymbolTable.getSymbol("long");
        ProductSymbol = SymbolTable.getSymbol("self");
        ListSymbol = SymbolTable.getSymbol("type");
        TargetCharSymbol = SymbolTable.getSymbol("$char");
        AddSupportSymbol = SymbolTable.getSymbol("add-support");
        StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
        DiffReturnValueLogSymbol = SymbolTable.getSymbol("logm-diff-return-val-1043");
        GetSupportClassNameSymbol = SymbolTable.getSymbol("get-support-classname");
        MinusSymbol = SymbolTable.getSymbol("-");
        IsNumberSymbol = SymbolTable.getSymbol("number?");
        GetHandleSymbol = SymbolTable.getSymbol("get-handle");
        RightSideParamsSymbol = SymbolTable.getSymbol("right-side-params");
        TargetMinusSymbol = SymbolTable.getSymbol("$-");
        GreaterOrEqualSymbol = SymbolTable.getSymbol(">=");
        RemoveParenSymbol = SymbolTable.getSymbol("remove-paren");
        FirstSymbol = SymbolTable.getSymbol("left-side");
        TailSymbol = SymbolTable.getSymbol("right-side");
        JavaIdSymbol = SymbolTable.getSymbol("%id");
        JavaDotSymbol = SymbolTable.getSymbol("%dot");
        CoreSymbol = SymbolTable.getSymbol("get-exp-type");
        // csharp is also requested by ArgumentMarkSymbol.
        CSharpSymbol = SymbolTable.getSymbol("csharp");
        ClosureSymbol = SymbolTable.getSymbol("trans");
        JavaParenSymbol = SymbolTable.getSymbol("%paren");
        JavaIntegerSymbol = SymbolTable.getSymbol("%integer");
        VRightTypeSymbol = SymbolTable.getSymbol("vright-type");
        PairSymbol = SymbolTable.getSymbol("type-exp?");
        GetCompleteNameSymbol = SymbolTable.getSymbol("get-complete-name");
        JavaMinusSymbol = SymbolTable.getSymbol("%-");
        JavaShiftLeftSymbol = SymbolTable.getSymbol("%<<");
        JavaAssignSymbol = SymbolTable.getSymbol("%=");
        JavaGreaterSymbol = SymbolTable.getSymbol("%>");
        EmptyMarkSymbol = SymbolTable.getSymbol("callxoperator");
        TargetGeneratedCastSymbol = SymbolTable.getSymbol("$generated-cast");
        VLeftTypeSymbol = SymbolTable.getSymbol("vleft-type");
        JavaParamSymbol = SymbolTable.getSymbol("%param");
        JavaBitOrSymbol = SymbolTable.getSymbol("%bit-or");
        XSymbol = SymbolTable.getSymbol("x");
        JavaCastSymbol = SymbolTable.getSymbol("%cast");
        JavaCallSymbol = SymbolTable.getSymbol("%call");
        JavaDivideAssignSymbol = SymbolTable.getSymbol("%/=");
        JavaPlusAssignSymbol = SymbolTable.getSymbol("%+=");
        IsEqualSymbol = SymbolTable.getSymbol("equal?");
        // get-type is also requested by EvaluateSymbol and TypeOfSymbol.
        GetTypeSymbol = SymbolTable.getSymbol("get-type");
        TargetIdSymbol = SymbolTable.getSymbol("$id");
        JavaDivideSymbol = SymbolTable.getSymbol("%/");
        TypeNameSymbol = SymbolTable.getSymbol("vj-expression");
        JavaModuloSymbol = SymbolTable.getSymbol("%%");
        TargetIntegerSymbol = SymbolTable.getSymbol("$integer");
        TargetOrSymbol = SymbolTable.getSymbol("$or");
        ApplySymbol = SymbolTable.getSymbol("calc-type");
        RestSymbol = SymbolTable.getSymbol("$bit-or");
        JavaIsSymbol = SymbolTable.getSymbol("%is");
        // The fields below are read by the operators module's rules outside the name list's own
        // fields: TypeOperators.cs' $and, $or, $! (BinaryTypeSymbol, PairTypeSymbol,
        // ValueTypeSymbol; each builds its %-form of -> (ConvertSymbol) of its operands, in
        // source order and Java's, which nothing else tells apart), $bit-and's ClosureForm and
        // $bit-or's RelationClosure (an operand of type $boolean - thin evidence: the one
        // name-list type whose Java bit operators are the logical ones - is translated by ->,
        // any other by (force-type type operand), as $+ forces an operand; calc-type builds
        // (epair type *target-language*), as the translation rules' type-exp? builds and matches
        // (epair t1 t2)), and $equal-bit-and's step $bit-and, as TypeDeclarer's $equal-bit-or
        // steps with the name list's $bit-or.
        ArgumentMarkSymbol = SymbolTable.getSymbol("csharp");
        // BackwardConstructorSymbol and BackwardPairSymbol repeat the texts of
        // TargetLessOrEqualSymbol ($<=) and JavaLessOrEqualSymbol (%<=). ForwardConstructorSymbol
        // and ForwardPairSymbol below repeat $>= and %>= in the same way.
        BackwardConstructorSymbol = SymbolTable.getSymbol("$<=");
        BackwardPairSymbol = SymbolTable.getSymbol("%<=");
        // BinaryOperatorSymbol (%and) and BinaryTypeSymbol ($and) repeat JavaAndSymbol and
        // TargetAndSymbol. PairOperatorSymbol/PairTypeSymbol (%or, $or) and
        // ValueOperatorSymbol/ValueTypeSymbol (%!, $!) below follow the same %/$ pairing.
        BinaryOperatorSymbol = SymbolTable.getSymbol("%and");
        BinaryTypeSymbol = SymbolTable.getSymbol("$and");
        // %< matches JavaLessSymbol.
        CollectPairSymbol = SymbolTable.getSymbol("%<");
        // %bit-and matches JavaBitAndSymbol, while StepSymbol below requests $bit-and like
        // TargetBitAndSymbol.
        CombineSymbol = SymbolTable.getSymbol("%bit-and");
        ConsResultSymbol = SymbolTable.getSymbol("force-type");
        // constructor-name is requested by no other field, as are result and value below.
        ConstructorNameSymbol = SymbolTable.getSymbol("constructor-name");
        ConvertSymbol = SymbolTable.getSymbol("->");
        DefineSymbol = SymbolTable.getSymbol("epair");
        DefinitionArgumentSymbol = SymbolTable.getSymbol("*target-language*");
        DefinitionCheckSymbol = SymbolTable.getSymbol("epair");
        // Requests its own field name as text. EqualFunctorSymbol, ErrorSymbol, HeadFunctorSymbol,
        // MarkerSymbol and MatchSymbol do the same, and no other field asks for these texts.
        DefinitionSymbol = SymbolTable.getSymbol("DefinitionSymbol");
        EqualFunctorSymbol = SymbolTable.getSymbol("EqualFunctorSymbol");
        ErrorSymbol = SymbolTable.getSymbol("ErrorSymbol");
        EvaluateSymbol = SymbolTable.getSymbol("get-type");
        ExpectedTypeSymbol = SymbolTable.getSymbol("*target-language*");
        FailSymbol = SymbolTable.getSymbol("callxoperator");
        ForwardConstructorSymbol = SymbolTable.getSymbol("$>=");
        ForwardPairSymbol = SymbolTable.getSymbol("%>=");
        HeadFunctorSymbol = SymbolTable.getSymbol("HeadFunctorSymbol");
        InitialListSymbol = SymbolTable.getSymbol("$boolean");
        MarkerSymbol = SymbolTable.getSymbol("MarkerSymbol");
        MatchSymbol = SymbolTable.getSymbol("MatchSymbol");
        PairOperatorSymbol = SymbolTable.getSymbol("%or");
        PairTypeSymbol = SymbolTable.getSymbol("$or");
        PlainFunctorSymbol = SymbolTable.getSymbol("$boolean");
        PlainValueSymbol = SymbolTable.getSymbol("->");
        QueryFunctorSymbol = SymbolTable.getSymbol("$boolean");
        ResultSymbol = SymbolTable.getSymbol("result");
        StepSymbol = SymbolTable.getSymbol("$bit-and");
        TypeOfSymbol = SymbolTable.getSymbol("get-type");
        TypedValueSymbol = SymbolTable.getSymbol("force-type");
        ValueOperatorSymbol = SymbolTable.getSymbol("%!");
        ValueSymbol = SymbolTable.getSymbol("value");
        ValueTypeSymbol = SymbolTable.getSymbol("$!");
        WrapSymbol = SymbolTable.getSymbol("->");
    }
}

/// <summary>
/// Holds one integer atom and string atoms created once. Four of the string texts are Java standard
/// library names: the classes java.util.BitSet, java.util.Stack and java.lang.String, and the
/// method java.util.BitSet.toString. Three are bare names without a package part.
/// </summary>
public class ConstantPool
{
	/// <summary>
	/// A single shared atom for the value 1.
	/// </summary>
	public static IntegerAtom One;
	public static StringAtom BitSetToStringName;
	public static StringAtom BitSetName;
	public static StringAtom StackStringName;
	public static StringAtom StackName;
	public static StringAtom StringClassName;
	public static StringAtom SupportClassName;
	public static StringAtom URShiftName;
/// <summary>
/// Like Symbols, this explicit static constructor runs before the first access to any ConstantPool
/// field.
/// </summary>
static ConstantPool()
	{
		One = new IntegerAtom(1);
// This text is a qualified method name, one segment longer than BitSetName's class name.
BitSetToStringName = new StringAtom("java.util.BitSet.toString");
BitSetName = new StringAtom("java.util.BitSet");
// StackStringName, SupportClassName and URShiftName carry no package prefix, unlike the java.*
// texts around them.
StackStringName = new StringAtom("StackString");
StackName = new StringAtom("java.util.Stack");
StringClassName = new StringAtom("java.lang.String");
SupportClassName = new StringAtom("SupportClass");
URShiftName = new StringAtom("URShift");
}

}
}
