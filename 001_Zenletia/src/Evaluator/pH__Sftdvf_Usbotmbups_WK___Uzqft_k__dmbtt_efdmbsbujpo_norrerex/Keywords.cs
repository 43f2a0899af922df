using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	/// <summary>
	/// Atoms of this module. Fields set from ClassDeclaration.Keywords share its instances; for the
	/// others a field's meaning is its string.
	/// </summary>
	public partial class Keywords
	{
		public static SymbolAtom AndUnitKeyword = SymbolTable.getSymbol("AndUnitKeyword");
		public static SymbolAtom AttributeArgumentName = SymbolTable.getSymbol("AttributeArgumentName");
		public static SymbolAtom AttributeKeyword = SymbolTable.getSymbol("AttributeKeyword");
		public static SymbolAtom AttributeName = SymbolTable.getSymbol("AttributeName");
		public static StringAtom BooleanTypeName = new StringAtom("System.Boolean");
		public static StringAtom CallbackMethodName = ClassDeclaration.Keywords.Callback;
		public static StringAtom ClassNameSeparator = new StringAtom(".");
		public static SymbolAtom CommentText = SymbolTable.getSymbol("CommentText");
		public static SymbolAtom ConstantExpressionText = SymbolTable.getSymbol("ConstantExpressionText");
		public static SymbolAtom CurrentFieldName = SymbolTable.getSymbol("CurrentFieldName");
		public static StringAtom CurrentPropertyName = ClassDeclaration.Keywords.Current;
		public static SymbolAtom DefaultPackageName = SymbolTable.getSymbol("DefaultPackageName");
		public static SymbolAtom DefineTypeKeyword = SymbolTable.getSymbol("DefineTypeKeyword");
		public static StringAtom EnclosingInstanceName = new StringAtom("Enclosing_Instance");
		public static SymbolAtom ExpectedClassPackage = SymbolTable.getSymbol("ExpectedClassPackage");
		public static SymbolAtom ExtendsFourthName = SymbolTable.getSymbol("ExtendsFourthName");
		public static SymbolAtom ExtendsRootName = SymbolTable.getSymbol("ExtendsRootName");
		public static SymbolAtom ExtendsSecondName = SymbolTable.getSymbol("ExtendsSecondName");
		public static SymbolAtom ExtendsThirdName = SymbolTable.getSymbol("ExtendsThirdName");
		public static StringAtom ExtraDeclarationsMessage = ClassDeclaration.Keywords.WritingExtraDeclarations;
		public static StringAtom FalseLiteral = new StringAtom("false");
		public static SymbolAtom FirstBaseTypeName = SymbolTable.getSymbol("FirstBaseTypeName");
		public static SymbolAtom FunctorSectionName = SymbolTable.getSymbol("FunctorSectionName");
		public static SymbolAtom HasMoreVarName = SymbolTable.getSymbol("HasMoreVarName");
		public static StringAtom HasNextMethodName = ClassDeclaration.Keywords.HasMoreElements;
		public static SymbolAtom IdentifierKeyword = SymbolTable.getSymbol("IdentifierKeyword");
		public static SymbolAtom ImportName1 = SymbolTable.getSymbol("ImportName1");
		public static SymbolAtom ImportName2 = SymbolTable.getSymbol("ImportName2");
		public static SymbolAtom ImportName3 = SymbolTable.getSymbol("ImportName3");
		public static SymbolAtom ImportName4 = SymbolTable.getSymbol("ImportName4");
		public static SymbolAtom ImportName5 = SymbolTable.getSymbol("ImportName5");
		public static SymbolAtom ImportName6 = SymbolTable.getSymbol("ImportName6");
		public static SymbolAtom InstanceInitializerName = SymbolTable.getSymbol("InstanceInitializerName");
		public static SymbolAtom KeywordArg = SymbolTable.getSymbol("KeywordArg");
		public static SymbolAtom KeywordFive = SymbolTable.getSymbol("KeywordFive");
		public static SymbolAtom KeywordOne = SymbolTable.getSymbol("KeywordOne");
		public static SymbolAtom KeywordThree = SymbolTable.getSymbol("KeywordThree");
		public static SymbolAtom KeywordTwo = SymbolTable.getSymbol("KeywordTwo");
		public static SymbolAtom LeftTerm = SymbolTable.getSymbol("LeftTerm");
		public static SymbolAtom LengthKeyword = SymbolTable.getSymbol("LengthKeyword");
		public static SymbolAtom LiteralA = SymbolTable.getSymbol("LiteralA");
		public static SymbolAtom LiteralB = SymbolTable.getSymbol("LiteralB");
		public static SymbolAtom LocalClassRenameTag = SymbolTable.getSymbol("LocalClassRenameTag");
		public static SymbolAtom MethodNameKeyword = SymbolTable.getSymbol("MethodNameKeyword");
		public static StringAtom MoveNextMethodName = ClassDeclaration.Keywords.MoveNext;
		/// <summary>
		/// Appended to the name of a class renamed for its callback parent: the suffix that
		/// rename-extends-callback-class appends to the parent's name.
		/// </summary>
		public static StringAtom NameSuffix = ClassDeclaration.Keywords.ClassSuffix;
		/// <summary>
		/// TypeHandleName, OtherKeyword and NegatedKeyword: the three classes whose subclasses the
		/// class rules take for servlets (QueryClosure.6 ExecuteQueryChain, in this order), as the
		/// field declarations ask the same inherits? chain of javax.servlet.Servlet, GenericServlet
		/// and HttpDummyBase (…gjfme_efdmbsbujpot… AmbClosureAtom.cs, AmbClosureAtom.3.cs).
		/// </summary>
		public static StringAtom NegatedKeyword = new StringAtom("javax.servlet.HttpDummyBase");
		public static SymbolAtom NestingLimit = SymbolTable.getSymbol("NestingLimit");
		public static SymbolAtom NewVarPrefix = SymbolTable.getSymbol("NewVarPrefix");
		public static StringAtom NextMethodName = ClassDeclaration.Keywords.NextElement;
		public static SymbolAtom NotUnitKeyword = SymbolTable.getSymbol("NotUnitKeyword");
		public static StringAtom ObjectTypeName = new StringAtom("System.Object");
		public static SymbolAtom OrUnitKeyword = SymbolTable.getSymbol("OrUnitKeyword");
		public static StringAtom OtherKeyword = ClassDeclaration.Keywords.JavaxServletGenericServlet;
		public static SymbolAtom PackageNameToMatch = SymbolTable.getSymbol("PackageNameToMatch");
		public static SymbolAtom PatternKeyword = SymbolTable.getSymbol("PatternKeyword");
		public static SymbolAtom ProfilerBlockName = SymbolTable.getSymbol("ProfilerBlockName");
		public static SymbolAtom PropertyTail = SymbolTable.getSymbol("PropertyTail");
		public static SymbolAtom QualifiedInterfaceName = SymbolTable.getSymbol("QualifiedInterfaceName");
		public static SymbolAtom QualifierRootName = SymbolTable.getSymbol("QualifierRootName");
		public static SymbolAtom QualifierSecondName = SymbolTable.getSymbol("QualifierSecondName");
		public static SymbolAtom QualifierThirdName = SymbolTable.getSymbol("QualifierThirdName");
		public static SymbolAtom QueryPrefix = SymbolTable.getSymbol("QueryPrefix");
		public static SymbolAtom RedefineTypeKeyword = SymbolTable.getSymbol("RedefineTypeKeyword");
		public static IntegerAtom RenameKind = new IntegerAtom(0L);
		public static StringAtom ResetMethodName = ClassDeclaration.Keywords.Reset;
		public static SymbolAtom ResolvedIdKeyword = SymbolTable.getSymbol("ResolvedIdKeyword");
		public static SymbolAtom ResolvedSuffixKeyword = SymbolTable.getSymbol("ResolvedSuffixKeyword");
		public static StringAtom RightTerm = new StringAtom(".");
		public static SymbolAtom SecondBaseTypeName = SymbolTable.getSymbol("SecondBaseTypeName");
		public static SymbolAtom SimpleInterfaceName = SymbolTable.getSymbol("SimpleInterfaceName");
		public static StringAtom StaticBlockSectionName = ClassDeclaration.Keywords.StaticBlock;
		public static SymbolAtom StaticFieldName = SymbolTable.getSymbol("StaticFieldName");
		public static IntegerAtom TailTerm = new IntegerAtom(0L);
		public static SymbolAtom ThirdBaseTypeName = SymbolTable.getSymbol("ThirdBaseTypeName");
		public static SymbolAtom ThreadRunnableKeyword = SymbolTable.getSymbol("ThreadRunnableKeyword");
		public static SymbolAtom TrueLiteral = SymbolTable.getSymbol("%true");
		public static StringAtom TypeHandleName = ClassDeclaration.Keywords.JavaxServletServlet;
		public static StringAtom m7694 = new StringAtom(".");
		public static StringAtom m7696 = new StringAtom("");
		public static SymbolAtom m7954 = SymbolTable.getSymbol("m7954");
		public static SymbolAtom m7958 = SymbolTable.getSymbol("m7958");
		public static IntegerAtom m7970 = new IntegerAtom(0L);
		public static SymbolAtom m7974 = SymbolTable.getSymbol("m7974");
		public static SymbolAtom m7976 = SymbolTable.getSymbol("m7976");
		public static SymbolAtom m7988 = SymbolTable.getSymbol("m7988");
		public static SymbolAtom m8396 = SymbolTable.getSymbol("m8396");
		public static SymbolAtom m8416 = SymbolTable.getSymbol("m8416");
		public static SymbolAtom m8436 = SymbolTable.getSymbol("m8436");
		public static SymbolAtom m8456 = SymbolTable.getSymbol("m8456");
		public static SymbolAtom m8774 = SymbolTable.getSymbol("m8774");
		public static SymbolAtom m8844 = SymbolTable.getSymbol("m8844");
		public static SymbolAtom m8870 = SymbolTable.getSymbol("m8870");
		public static SymbolAtom m8906 = SymbolTable.getSymbol("m8906");
		public static SymbolAtom m8912 = SymbolTable.getSymbol("m8912");
		public static SymbolAtom m8954 = SymbolTable.getSymbol("m8954");
		public static SymbolAtom m8994 = SymbolTable.getSymbol("m8994");
		public static SymbolAtom m9002 = SymbolTable.getSymbol("m9002");
		public static SymbolAtom m9004 = SymbolTable.getSymbol("m9004");
		public static SymbolAtom m9090 = SymbolTable.getSymbol("m9090");
		public static SymbolAtom z17953 = SymbolTable.getSymbol("z17953");
		public static SymbolAtom z17955 = SymbolTable.getSymbol("z17955");
		public static SymbolAtom z17973 = SymbolTable.getSymbol("z17973");
		public static SymbolAtom z18029 = SymbolTable.getSymbol("z18029");
		public static SymbolAtom z18369 = SymbolTable.getSymbol("z18369");
		public static SymbolAtom z18793 = SymbolTable.getSymbol("z18793");
		public static SymbolAtom z18795 = SymbolTable.getSymbol("z18795");
		public static SymbolAtom z18909 = SymbolTable.getSymbol("z18909");
		public static SymbolAtom z18941 = SymbolTable.getSymbol("z18941");
		public static SymbolAtom z19003 = SymbolTable.getSymbol("z19003");
		public static SymbolAtom z19065 = SymbolTable.getSymbol("z19065");
		public static SymbolAtom z19285 = SymbolTable.getSymbol("z19285");
		public static SymbolAtom m7702 = SymbolTable.getSymbol("m7702");
		public static SymbolAtom UnaryLiteral = SymbolTable.getSymbol("UnaryLiteral");
		public static SymbolAtom NegatedLiteral = SymbolTable.getSymbol("NegatedLiteral");
		public static SymbolAtom TruthLiteral = SymbolTable.getSymbol("TruthLiteral");
	}
}
