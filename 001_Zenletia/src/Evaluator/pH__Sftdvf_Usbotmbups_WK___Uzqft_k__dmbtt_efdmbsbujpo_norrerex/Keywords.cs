using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__dmbtt_efdmbsbujpo_norrerex
{
	/// <summary>
	/// Atoms of this module. Fields set from ClassDeclaration.Keywords share its instances; for the
	/// others a field's meaning is its string.
	/// </summary>
	/// <remarks>
	/// ClassDeclaration.Keywords (first commit) is this module's name list: the strings and the
	/// numbers 0, 1 and 2 its rules use, each once. A field is set from it where the rule that reads
	/// the field shows the entry's role:
	/// - InstanceInitializerName, z17973: the instance initializer method (QueryClosure 152) and the
	///   constructor's call to it (ConditionalClosure 48, 123, 196), "InitBlock", the method the field
	///   rules' warning names when they move an initializer into it (…gjfme_efdmbsbujpot…
	///   AssertSpecialForm.RunAssertionRules/RunQueryAndExecuteProgram, InitBlockName). z18029, the constructor call that makes
	///   dont-call-init-block true, is "this" (ConditionalClosure 34, 231-340: a constructor calling
	///   this(…) leaves the initializer to the one it calls); z17953 the base call, "base", the token
	///   the method rules take a constructor's first call by (…nfuipe_efdmbsbujpo… RuleClosure.ModifierMarkerMatchers).
	/// - m7954, z17955, PropertyTail, EnclosingInstanceName: the enclosing instance of an inner class.
	///   ApplyRule (ConditionalClosure.ConstructorCallRewrite) prepends m7954 to a base call's arguments, the constructor
	///   gets a parameter and the getter returns EnclosingInstanceName, and the %property built
	///   beside it (QueryClosure.InitialQueries 119-123) is named PropertyTail: "enclosingInstance" and
	///   "Enclosing_Instance" (a getter named as the field it returns would return itself); z17955,
	///   the base call's argument in a class nested deeper than m7958, is the outer instance's own
	///   enclosing instance, "enclosingInstance.Enclosing_Instance".
	/// - m7988, m7958, NestingLimit, LengthKeyword: compared with the length of the inner-class
	///   stack, which holds one name for a top-level class (ClauseClosure 146; the module tests the
	///   same with the rest of the stack, ConditionalClosure 240). m7988 is 1: (&lt;= length 1) is a
	///   top-level class and (&gt; length 1) an inner one (…norrerex.cs 4); it is also the flag
	///   add-support gets for IThreadRunnable (QueryClosure.ClauseListEvaluators 131). The other three are 2:
	///   NestingLimit and LengthKeyword are the alternative a JSP class has inside the inner-class
	///   branch, where (&gt; length 1) always holds (QueryClosure 297-306 with QueryClosure.QueryChainAndFilters 17-29;
	///   QueryClosure 649-655 with QueryClosure.InitialQueries 29); m7958 is the same alternative at the end of a
	///   class (QueryClosure.Run 127, QueryClosure.CaseOrNotLetForms 28) and picks the deeper outer instance for the
	///   base call above (ConditionalClosure 227).
	/// - m7974, m7976: the applet constructor's call renamed as a method, "init" and ".init" (the
	///   same rename-if-needed call as ConditionalClosure 37, name then class name plus ".name").
	///   LocalClassRenameTag is 0, RenameKind's place in the same rename-if-needed call
	///   (QueryClosure 179, 278; QueryClosure.ModifiersAndImplements 358).
	/// - FunctorSectionName: the section of an $instance-block, "Instance Block", beside the
	///   $static-block's "Static Block" (QueryClosure.ModifiersAndImplements 366-393). m7702: *current-section* when a class
	///   starts, "Declarations", as the declarations module sets it (…efdmbsbujpot… RuleClosure 214).
	///   LeftTerm: the statistics entry of a class, "Class:" + name (QueryClosure.Run 22).
	/// - Thread and Runnable: the parent ($dot ($dot ($id NotUnitKeyword) OrUnitKeyword)
	///   AndUnitKeyword) or ($id m8912) (QueryClosure.ClauseListEvaluators/AndOrNotRuleSet) gets SupportClass.ThreadClass
	///   (ResolvedIdKeyword, ResolvedSuffixKeyword) and the thread support; the interface
	///   (m8906.z18909.m8954 or m8954, QueryClosure.PercentArgsForms/ClauseListEvaluators) gets (%id z18941), IThreadRunnable: java,
	///   lang, Thread; java, lang, Runnable.
	/// - The enumerator a class implementing Enumeration gets (QueryClosure 538): the field
	///   CurrentFieldName "tempAuxObj" and the local HasMoreVarName "result", the module's two names
	///   no other rule takes; ObjectTypeName "System.Object" and BooleanTypeName "bool" (the list's
	///   type names).
	/// - ISerializable: (%id SimpleInterfaceName) or System.Runtime.Serialization.ISerializable as
	///   %dot forms (QueryClosure.ModifiersAndImplements 193-347).
	/// - Servlets: the parent that makes a servlet direct, PatternKeyword, beside GenericServlet
	///   (QueryClosure.QueryChainAndFilters 319), "javax.servlet.http.HttpServlet"; the support classes a servlet's
	///   %extends is checked for before warning 1198 (QueryClosure.OperandEvaluation 226-323): (%id KeywordFive),
	///   (%dot (%id KeywordOne) KeywordThree), (%id KeywordTwo), (%dot (%id KeywordOne) KeywordArg),
	///   SupportClass.ServletSupport and SupportClass.GenericServletSupport as the list spells them.
	/// - JSP tags (QueryClosure.AndOrNotRuleSet 339-362, QueryClosure.EvaluateWithRulePattern 19, QueryClosure 594-609): a class with no
	///   parent that implements the tag interface DefineTypeKeyword, RedefineTypeKeyword or m8870
	///   (BodyTag, then Iterationtag as the list spells it, then Tag: the most derived first) extends
	///   javax.servlet.jsp.tagext. ThirdBaseTypeName, SecondBaseTypeName or FirstBaseTypeName (BodyTag,
	///   IterationTag, Tag). DefaultPackageName/PackageNameToMatch: a tag handler in the default
	///   package ("", the value *current-package-name* has without a package) is given the list's
	///   SupportNamespace (QueryClosure 1002, 1046, 1057; thin evidence).
	/// - WFC visual classes: the method initForm (QueryPrefix, MethodNameKeyword; QueryClosure2 619,
	///   QueryClosure.CommentAndDeclarationMatchers 207) becomes m8774, InitializeComponent, between this.SuspendLayout() and
	///   this.ResumeLayout(false) (z18793, z18795), inside the region m8844 … ConstantExpressionText
	///   (QueryClosure.EvaluateWithRulePattern 45-79, QueryClosure 623). A user control gets the attribute AttributeName
	///   (AttributeArgumentName) unless it has it (QueryClosure 866; QueryClosure.ClassAttributeChecks 212, 233):
	///   ToolboxItem(true). The class-info separation (QueryClosure2 114-155) collects the fields of
	///   type TrueLiteral/FalseLiteral (PropertyInfo, EventInfo: ci-propertyinfo-decls) and the methods
	///   LiteralA/LiteralB (getProperties, getEvents), and heads them with the comment CommentText,
	///   "ClassInfo Comments". z18369 and TruthLiteral are the right side of a parent's name that
	///   marks a nested ClassInfo class, "ClassInfo" (QueryClosure.InheritanceChecks 145, QueryClosure.16 36; thin).
	/// - The imports of a visual class (QueryClosure.ClassAttributeChecks 87-95 with QueryClosure 905-968,
	///   QueryClosure.16/.17): each check m8396, m8416, m8436, m8456, NegatedLiteral, UnaryLiteral
	///   looks for the import ImportName1…6 it adds. The list's six namespaces, in the order of the
	///   .NET user-control template: System, System.Collections, System.ComponentModel,
	///   System.Drawing, System.Data, System.Windows.Forms (the order is thin evidence).
	/// - StaticFieldName: the type of the static field *awt-global-getmodifier-var* (QueryClosure
	///   166), an int of modifiers, "System.Int32". ProfilerBlockName: the block the profiler starts
	///   when *is-profiling-get-set* holds, "Get/Set Feature" (QueryClosure 381-388).
	/// - Callback classes: z19065 is the method looked up and matched (…norrerex.cs 4, 95),
	///   "callback" as CallbackMethodName; m9090 and NewVarPrefix the prefix of the delegate's new
	///   parameter names, "p"; z19285 the value a boolean callback returns, "false" (QueryClosure.CaseOrNotLetForms
	///   136, beside 0 for the others); ExpectedClassPackage the package a callback class is
	///   checked for, "com.ms.win32" (QueryClosure 513, *inherits-from-callback-and-inside-package-
	///   win32*).
	/// - EvaluateCallForm (QueryClosure.PercentArgsForms 103-291): a parent (%id m8994) warns 1151 with m9002,
	///   System.Windows.Forms.Help and Help (a class without a public constructor; thin), a parent
	///   (%id z19003) or (%id m9004) warns 1155, System.Delegate and System.MulticastDelegate.
	/// ThreadRunnableKeyword, the flag of the second add-support of a Thread subclass (QueryClosure.AndOrNotRuleSet
	/// 129-131), keeps its own name: nothing shows which of the list's numbers it is (add-support's
	/// flag, QueryClosure5 in JLCA/ClosureAtoms, is handed on to the front end unread).
	/// </remarks>
	public partial class Keywords
	{
		public static StringAtom AndUnitKeyword = ClassDeclaration.Keywords.Thread;
		public static StringAtom AttributeArgumentName = ClassDeclaration.Keywords.True;
		public static StringAtom AttributeKeyword = ClassDeclaration.Keywords.ToolboxItem;
		public static StringAtom AttributeName = ClassDeclaration.Keywords.ToolboxItem;
		public static StringAtom BooleanTypeName = ClassDeclaration.Keywords.Bool;
		public static StringAtom CallbackMethodName = ClassDeclaration.Keywords.Callback;
		public static StringAtom ClassNameSeparator = new StringAtom(".");
		public static StringAtom CommentText = ClassDeclaration.Keywords.ClassInfoComments;
		public static StringAtom ConstantExpressionText = ClassDeclaration.Keywords.EndRegion;
		public static StringAtom CurrentFieldName = ClassDeclaration.Keywords.TempAuxObj;
		public static StringAtom CurrentPropertyName = ClassDeclaration.Keywords.Current;
		public static StringAtom DefaultPackageName = ClassDeclaration.Keywords.SupportNamespace;
		public static StringAtom DefineTypeKeyword = ClassDeclaration.Keywords.JavaxServletJspTagextBodyTag;
		public static StringAtom EnclosingInstanceName = ClassDeclaration.Keywords.EnclosingInstance;
		public static StringAtom ExpectedClassPackage = ClassDeclaration.Keywords.ComMsWin32;
		public static StringAtom ExtendsFourthName = ClassDeclaration.Keywords.Tagext;
		public static StringAtom ExtendsRootName = ClassDeclaration.Keywords.Javax;
		public static StringAtom ExtendsSecondName = ClassDeclaration.Keywords.Servlet;
		public static StringAtom ExtendsThirdName = ClassDeclaration.Keywords.Jsp;
		public static StringAtom ExtraDeclarationsMessage = ClassDeclaration.Keywords.WritingExtraDeclarations;
		public static StringAtom FalseLiteral = ClassDeclaration.Keywords.EventInfo;
		public static StringAtom FirstBaseTypeName = ClassDeclaration.Keywords.Tag;
		public static StringAtom FunctorSectionName = ClassDeclaration.Keywords.InstanceBlock;
		public static StringAtom HasMoreVarName = ClassDeclaration.Keywords.Result;
		public static StringAtom HasNextMethodName = ClassDeclaration.Keywords.HasMoreElements;
		public static StringAtom IdentifierKeyword = ClassDeclaration.Keywords.True;
		public static StringAtom ImportName1 = ClassDeclaration.Keywords.SystemNamespace;
		public static StringAtom ImportName2 = ClassDeclaration.Keywords.SystemCollections;
		public static StringAtom ImportName3 = ClassDeclaration.Keywords.SystemComponentModel;
		public static StringAtom ImportName4 = ClassDeclaration.Keywords.SystemDrawing;
		public static StringAtom ImportName5 = ClassDeclaration.Keywords.SystemData;
		public static StringAtom ImportName6 = ClassDeclaration.Keywords.SystemWindowsForms;
		public static StringAtom InstanceInitializerName = ClassDeclaration.Keywords.InitBlock;
		public static StringAtom KeywordArg = ClassDeclaration.Keywords.GenericServletSupport;
		public static StringAtom KeywordFive = ClassDeclaration.Keywords.SupportClassServletSupport;
		public static StringAtom KeywordOne = ClassDeclaration.Keywords.SupportClass;
		public static StringAtom KeywordThree = ClassDeclaration.Keywords.ServletSupport;
		public static StringAtom KeywordTwo = ClassDeclaration.Keywords.SupportClassGenericServletSupport;
		public static StringAtom LeftTerm = ClassDeclaration.Keywords.ClassLabel;
		public static IntegerAtom LengthKeyword = ClassDeclaration.Keywords.Two;
		public static StringAtom LiteralA = ClassDeclaration.Keywords.GetProperties;
		public static StringAtom LiteralB = ClassDeclaration.Keywords.GetEvents;
		public static IntegerAtom LocalClassRenameTag = ClassDeclaration.Keywords.Zero;
		public static StringAtom MethodNameKeyword = ClassDeclaration.Keywords.InitForm;
		public static StringAtom MoveNextMethodName = ClassDeclaration.Keywords.MoveNext;
		/// <summary>
		/// Appended to the name of a class renamed for its callback parent: the suffix that
		/// rename-extends-callback-class appends to the parent's name.
		/// </summary>
		public static StringAtom NameSuffix = ClassDeclaration.Keywords.ClassSuffix;
		/// <summary>
		/// TypeHandleName, OtherKeyword and NegatedKeyword: the three classes whose subclasses the
		/// class rules take for servlets (QueryClosure.QueryChainAndFilters ExecuteQueryChain, in this order), as the
		/// field declarations ask the same inherits? chain of javax.servlet.Servlet, GenericServlet
		/// and HttpDummyBase (…gjfme_efdmbsbujpot… AmbClosureAtom.cs, AmbClosureAtom.InitializerFormChecks.cs).
		/// </summary>
		public static StringAtom NegatedKeyword = new StringAtom("javax.servlet.HttpDummyBase");
		public static IntegerAtom NestingLimit = ClassDeclaration.Keywords.Two;
		public static StringAtom NewVarPrefix = ClassDeclaration.Keywords.P;
		public static StringAtom NextMethodName = ClassDeclaration.Keywords.NextElement;
		public static StringAtom NotUnitKeyword = ClassDeclaration.Keywords.Java;
		public static StringAtom ObjectTypeName = new StringAtom("System.Object");
		public static StringAtom OrUnitKeyword = ClassDeclaration.Keywords.Lang;
		public static StringAtom OtherKeyword = ClassDeclaration.Keywords.JavaxServletGenericServlet;
		public static StringAtom PackageNameToMatch = ClassDeclaration.Keywords.Empty;
		public static StringAtom PatternKeyword = ClassDeclaration.Keywords.JavaxServletHttpHttpServlet;
		public static StringAtom ProfilerBlockName = ClassDeclaration.Keywords.GetSetFeature;
		public static StringAtom PropertyTail = ClassDeclaration.Keywords.EnclosingInstanceAccessor;
		public static StringAtom QualifiedInterfaceName = ClassDeclaration.Keywords.ISerializable;
		public static StringAtom QualifierRootName = ClassDeclaration.Keywords.SystemNamespace;
		public static StringAtom QualifierSecondName = ClassDeclaration.Keywords.Runtime;
		public static StringAtom QualifierThirdName = ClassDeclaration.Keywords.Serialization;
		public static StringAtom QueryPrefix = ClassDeclaration.Keywords.InitForm;
		public static StringAtom RedefineTypeKeyword = ClassDeclaration.Keywords.JavaxServletJspTagextIterationTag;
		public static IntegerAtom RenameKind = new IntegerAtom(0L);
		public static StringAtom ResetMethodName = ClassDeclaration.Keywords.Reset;
		public static StringAtom ResolvedIdKeyword = ClassDeclaration.Keywords.SupportClass;
		public static StringAtom ResolvedSuffixKeyword = ClassDeclaration.Keywords.ThreadClass;
		public static StringAtom RightTerm = new StringAtom(".");
		public static StringAtom SecondBaseTypeName = ClassDeclaration.Keywords.IterationTag;
		public static StringAtom SimpleInterfaceName = ClassDeclaration.Keywords.ISerializable;
		public static StringAtom StaticBlockSectionName = ClassDeclaration.Keywords.StaticBlock;
		public static StringAtom StaticFieldName = ClassDeclaration.Keywords.SystemInt32;
		public static IntegerAtom TailTerm = new IntegerAtom(0L);
		public static StringAtom ThirdBaseTypeName = ClassDeclaration.Keywords.BodyTag;
		public static SymbolAtom ThreadRunnableKeyword = SymbolTable.getSymbol("ThreadRunnableKeyword");
		public static StringAtom TrueLiteral = ClassDeclaration.Keywords.PropertyInfo;
		public static StringAtom TypeHandleName = ClassDeclaration.Keywords.JavaxServletServlet;
		public static StringAtom m7694 = new StringAtom(".");
		public static StringAtom m7696 = new StringAtom("");
		public static StringAtom m7954 = ClassDeclaration.Keywords.EnclosingInstance;
		public static IntegerAtom m7958 = ClassDeclaration.Keywords.Two;
		public static IntegerAtom m7970 = new IntegerAtom(0L);
		public static StringAtom m7974 = ClassDeclaration.Keywords.Init;
		public static StringAtom m7976 = ClassDeclaration.Keywords.DotInit;
		public static IntegerAtom m7988 = ClassDeclaration.Keywords.One;
		public static StringAtom m8396 = ClassDeclaration.Keywords.SystemNamespace;
		public static StringAtom m8416 = ClassDeclaration.Keywords.SystemCollections;
		public static StringAtom m8436 = ClassDeclaration.Keywords.SystemComponentModel;
		public static StringAtom m8456 = ClassDeclaration.Keywords.SystemDrawing;
		public static StringAtom m8774 = ClassDeclaration.Keywords.InitializeComponent;
		public static StringAtom m8844 = ClassDeclaration.Keywords.RegionDesignerCode;
		public static StringAtom m8870 = ClassDeclaration.Keywords.JavaxServletJspTagextTag;
		public static StringAtom m8906 = ClassDeclaration.Keywords.Java;
		public static StringAtom m8912 = ClassDeclaration.Keywords.Thread;
		public static StringAtom m8954 = ClassDeclaration.Keywords.Runnable;
		public static StringAtom m8994 = ClassDeclaration.Keywords.SystemWindowsFormsHelp;
		public static StringAtom m9002 = ClassDeclaration.Keywords.Help;
		public static StringAtom m9004 = ClassDeclaration.Keywords.SystemMulticastDelegate;
		public static StringAtom m9090 = ClassDeclaration.Keywords.P;
		public static StringAtom z17953 = ClassDeclaration.Keywords.Base;
		public static StringAtom z17955 = ClassDeclaration.Keywords.EnclosingInstanceEnclosingInstance;
		public static StringAtom z17973 = ClassDeclaration.Keywords.InitBlock;
		public static StringAtom z18029 = ClassDeclaration.Keywords.This;
		public static StringAtom z18369 = ClassDeclaration.Keywords.ClassInfo;
		public static StringAtom z18793 = ClassDeclaration.Keywords.SuspendLayout;
		public static StringAtom z18795 = ClassDeclaration.Keywords.ResumeLayout;
		public static StringAtom z18909 = ClassDeclaration.Keywords.Lang;
		public static StringAtom z18941 = ClassDeclaration.Keywords.IThreadRunnable;
		public static StringAtom z19003 = ClassDeclaration.Keywords.SystemDelegate;
		public static StringAtom z19065 = ClassDeclaration.Keywords.Callback;
		public static StringAtom z19285 = ClassDeclaration.Keywords.False;
		public static StringAtom m7702 = ClassDeclaration.Keywords.Declarations;
		public static StringAtom UnaryLiteral = ClassDeclaration.Keywords.SystemWindowsForms;
		public static StringAtom NegatedLiteral = ClassDeclaration.Keywords.SystemData;
		public static StringAtom TruthLiteral = ClassDeclaration.Keywords.ClassInfo;
	}
}
