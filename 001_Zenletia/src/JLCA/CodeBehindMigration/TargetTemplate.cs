using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.JLCA.CodeBehindMigration
{
	/// <summary>
	/// The value of target-template, which no file defined: the program text of the code-behind
	/// unit. get-result (RelationClosure 1) hands it to eval in the manager's environment, so its
	/// placeholders give what init and the other closures left in them: &lt;&lt;namespace&gt;&gt;
	/// (csldprojectinfo-getnamespacetocodebehind), &lt;&lt;classname&gt;&gt; (*current-file-name*),
	/// and the segments &lt;&lt;field-declarations&gt;&gt; (add-code of a plain statement),
	/// &lt;&lt;initializations&gt;&gt; (the handler registrations of add-code and add-error-code)
	/// and &lt;&lt;method-declarations&gt;&gt; (the methods of add-method and add-error-code).
	///
	/// Written from those callers, the holder's names that no closure of the module reads
	/// (%unit %namespace %imports %import %class %extends %public %protected %override %/// %//
	/// %blank-line %constant-expression), and the one rule that builds the same class parts for a
	/// page (a servlet's class, in the class-declaration functions module's RuleClosure.cs
	/// MatchTranslatedBody and RuleClosure2.cs BuildOnInitMethod): the designer region opened and
	/// closed by %constant-expression, the four %/// summary lines before InitializeComponent, a
	/// private InitializeComponent holding the event registrations, and OnInit, protected and
	/// override, whose body is three %// lines, the call of InitializeComponent and base.OnInit(e).
	/// Its texts are that module's (AppletStrings). The unit has the declarations module's form
	/// (%unit (%namespace …) (%imports …) class) with the import that module starts a unit with
	/// (System); the class extends System.Web.UI.Page (the web page class of the declarations module's KnownNames), the
	/// .NET class a page's code-behind derives from. The methods have this module's form (name,
	/// %void, %args, %embedded-comments, body, modifiers), as add-method and add-error-code build.
	/// Thin evidence: the order of the members (the region first, as the servlet rule puts it,
	/// then the fields and methods sent here) and the %blank-line after the region, which only the
	/// holder names. The holder also names list, string-append and @, which no closure reads and
	/// nothing shows a place for here; the evaluator of program text has no splice, so the three
	/// segments stand in the class and in InitializeComponent's %seq as elements.
	/// </summary>
	public class TargetTemplate
	{
		public static StringAtom PageClassName = new StringAtom("System.Web.UI.Page");
		public static StringAtom OnInitName = new StringAtom("OnInit");
		public static StringAtom InitializeComponentName = new StringAtom("InitializeComponent");
		public static StringAtom BaseKeyword = new StringAtom("base");
		public static StringAtom CodeGenComment = new StringAtom("CODEGEN: This call is required by the ASP.NET Web Form Designer.");
		public static StringAtom RegionStart = new StringAtom("#region Web Form Designer generated code");
		public static StringAtom RegionEnd = new StringAtom("#endregion");
		public static StringAtom SummaryOpenTag = new StringAtom("<summary>");
		public static StringAtom DesignerRequiredComment = new StringAtom("Required method for Designer support - do not modify");
		public static StringAtom ReplaceMethodBodyHint = new StringAtom("the contents of this method with the code editor.");
		public static StringAtom SummaryCloseTag = new StringAtom("</summary>");
		public static IntegerAtom OneLine = new IntegerAtom(1);

		static Compound list(params Sexp[] items)
		{
			Compound result = Compound.nil;
			for (int i = items.Length - 1; i >= 0; i--) result = new Compound(items[i], result);
			return result;
		}

		static Compound node(SymbolAtom tag, params Sexp[] items)
		{
			return new Compound(tag, list(items));
		}

		/// <summary>
		/// (%unit (%namespace &lt;&lt;namespace&gt;&gt;) (%imports (%import "System"))
		///   (%class &lt;&lt;classname&gt;&gt; (%public) (%extends (%id "System.Web.UI.Page"))
		///     (%constant-expression "#region …") (%/// …)… (%method "InitializeComponent" …)
		///     (%method "OnInit" …) (%constant-expression "#endregion") (%blank-line 1)
		///     &lt;&lt;field-declarations&gt;&gt; &lt;&lt;method-declarations&gt;&gt;))
		/// </summary>
		public static Compound Build()
		{
			Compound initializeComponent = node(CodeBehindSymbols.MethodKeyword, InitializeComponentName,
				node(CodeBehindSymbols.VoidKeyword), node(CodeBehindSymbols.ArgsKeyword), node(CodeBehindSymbols.EmbeddedComments),
				node(CodeBehindSymbols.SeqKeyword, CodeBehindSymbols.InitializationsPlaceholder),
				node(CodeBehindSymbols.PrivateModifier));
			Compound onInit = node(CodeBehindSymbols.MethodKeyword, OnInitName, node(CodeBehindSymbols.VoidKeyword),
				node(CodeBehindSymbols.ArgsKeyword, node(CodeBehindSymbols.VariableKeyword, node(CodeBehindSymbols.ByValKeyword),
					node(CodeBehindSymbols.VarKeyword, CodeBehindLiterals.EventArgName),
					node(CodeBehindSymbols.IdKeyword, CodeBehindLiterals.EventArgsTypeName))),
				node(CodeBehindSymbols.EmbeddedComments),
				node(CodeBehindSymbols.SeqKeyword,
					node(CodeBehindSymbols.CommentMarker, CodeBehindLiterals.EmptyString),
					node(CodeBehindSymbols.CommentMarker, CodeGenComment),
					node(CodeBehindSymbols.CommentMarker, CodeBehindLiterals.EmptyString),
					node(CodeBehindSymbols.CallKeyword, node(CodeBehindSymbols.IdKeyword, InitializeComponentName), node(CodeBehindSymbols.ParamKeyword)),
					node(CodeBehindSymbols.CallKeyword, node(CodeBehindSymbols.DotOperator, node(CodeBehindSymbols.IdKeyword, BaseKeyword), OnInitName),
						node(CodeBehindSymbols.ParamKeyword, node(CodeBehindSymbols.IdKeyword, CodeBehindLiterals.EventArgName)))),
				node(CodeBehindSymbols.ProtectedModifier), node(CodeBehindSymbols.OverrideModifier));
			return node(CodeBehindSymbols.UnitKeyword,
				node(CodeBehindSymbols.NamespaceKeyword, CodeBehindSymbols.NamespacePlaceholder),
				node(CodeBehindSymbols.ImportsKeyword, node(CodeBehindSymbols.ImportKeyword, CodeBehindLiterals.SystemNamespace)),
				node(CodeBehindSymbols.ClassKeyword, CodeBehindSymbols.ClassNamePlaceholder, node(CodeBehindSymbols.PublicModifier),
					node(CodeBehindSymbols.ExtendsKeyword, node(CodeBehindSymbols.IdKeyword, PageClassName)),
					node(CodeBehindSymbols.ConstantExpression, RegionStart),
					node(CodeBehindSymbols.DocCommentMarker, SummaryOpenTag),
					node(CodeBehindSymbols.DocCommentMarker, DesignerRequiredComment),
					node(CodeBehindSymbols.DocCommentMarker, ReplaceMethodBodyHint),
					node(CodeBehindSymbols.DocCommentMarker, SummaryCloseTag),
					initializeComponent,
					onInit,
					node(CodeBehindSymbols.ConstantExpression, RegionEnd),
					node(CodeBehindSymbols.BlankLine, OneLine),
					CodeBehindSymbols.FieldDeclarationsPlaceholder,
					CodeBehindSymbols.MethodDeclarationsPlaceholder));
		}
	}
}
