/*
 * Holds a fixed set of shared atoms: single characters such as brackets, parentheses, quote and
 * space, short separator texts, and fully qualified names of Java, AWT, servlet and JSP tag, WFC
 * and .NET Windows Forms and web types. Every field is public and static, so all code that reads a
 * KnownNames field gets the same instance.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Uzqft_k__efdmbsbujpot_norrerex
{
	/// <summary>
	/// Has no constructor or methods of its own; all values are set by the static field
	/// initializers, which run in the order written when the class is first used.
	/// </summary>
	public class KnownNames
	{
		/// <summary>
		/// CharacterAtom fields wrap one char each, while StringAtom fields wrap text of any
		/// length, so the single-character Dot further down is a string atom, not a character atom.
		/// </summary>
		public static CharacterAtom OpenBracket = new CharacterAtom('[');
		public static CharacterAtom CloseBracket = new CharacterAtom(']');
		/// <summary>
		/// Type names are stored in full dotted form, with the package or namespace first and the
		/// simple name last, for example java.awt.Button rather than Button.
		/// </summary>
		public static StringAtom ServletSupportClass = new StringAtom("SupportClass.ServletSupport");
		public static StringAtom WebPageClass = new StringAtom("System.Web.UI.Page");
		public static StringAtom JavaThreadClass = new StringAtom("java.lang.Thread");
		public static StringAtom ComCallbackClass = new StringAtom("com.ms.dll.Callback");
		/// <summary>
		/// Only the root namespace name, with no type name after it.
		/// </summary>
		public static StringAtom SystemNamespace = new StringAtom("System");
		public static StringAtom WfcFormClass = new StringAtom("com.ms.wfc.ui.Form");
		public static StringAtom AppletClass = new StringAtom("java.applet.Applet");
		public static StringAtom WinFormsUserControlClass = new StringAtom("System.Windows.Forms.UserControl");
		/// <summary>
		/// A bare keyword with no dots, unlike the qualified type names around it.
		/// </summary>
		public static StringAtom DeclarationsKeyword = new StringAtom("Declarations");
		public static StringAtom RunnableInterface = new StringAtom("java.lang.Runnable");
		public static StringAtom AwtTextFieldClass = new StringAtom("java.awt.TextField");
		public static StringAtom AwtFileDialogClass = new StringAtom("java.awt.FileDialog");
		public static StringAtom AwtEventClass = new StringAtom("java.awt.AWTEvent");
		public static StringAtom BodyTagSupportClass = new StringAtom("javax.servlet.jsp.tagext.BodyTagSupport");
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom MulticastDelegateClass = new StringAtom("com.ms.lang.MulticastDelegate");
		public static StringAtom IterationTagInterface = new StringAtom("javax.servlet.jsp.tagext.IterationTag");
		public static StringAtom TagSupportClass = new StringAtom("javax.servlet.jsp.tagext.TagSupport");
		public static StringAtom AwtMenuItemClass = new StringAtom("java.awt.MenuItem");
		public static StringAtom AwtWindowClass = new StringAtom("java.awt.Window");
		public static StringAtom AwtCheckboxClass = new StringAtom("java.awt.Checkbox");
		public static StringAtom JavaStringClass = new StringAtom("java.lang.String");
		/// <summary>
		/// Holds a single apostrophe; the backslash in the literal is only the C# escape, so the
		/// atom wraps exactly one character.
		/// </summary>
		public static CharacterAtom Quote = new CharacterAtom('\'');
		public static CharacterAtom OpenParen = new CharacterAtom('(');
		public static CharacterAtom CloseParen = new CharacterAtom(')');
		public static StringAtom AwtChoiceClass = new StringAtom("java.awt.Choice");
		public static CharacterAtom Space = new CharacterAtom(' ');
		public static StringAtom EnumerationInterface = new StringAtom("java.util.Enumeration");
		public static StringAtom AwtScrollbarClass = new StringAtom("java.awt.Scrollbar");
		public static StringAtom AwtMenuComponentClass = new StringAtom("java.awt.MenuComponent");
		/// <summary>
		/// Three characters, the equals sign with one space on each side, so joining a name and a
		/// value with it gives text like x = 1.
		/// </summary>
		public static StringAtom AssignmentSeparator = new StringAtom(" = ");
		/// <summary>
		/// Two characters, a dot followed by an asterisk, as in java.awt.*.
		/// </summary>
		public static StringAtom WildcardSuffix = new StringAtom(".*");
		public static StringAtom WfcEventClass = new StringAtom("com.ms.wfc.core.Event");
		public static StringAtom AwtFrameClass = new StringAtom("java.awt.Frame");
		public static StringAtom IteratorInterface = new StringAtom("java.util.Iterator");
		/// <summary>
		/// Holds a whole expression as one string: the outermost call has no enclosing parentheses,
		/// so the text starts with its function name, while the nested calls keep their own
		/// parentheses.
		/// </summary>
		public static StringAtom CurrentFileNameExpression = new StringAtom("get-current-file-name (CSLDProjectInfo-GetClassTitle (CRSProjectInfo-GetSImpObject (GetProject)) *current-mig-filename*)");
		public static StringAtom FormatArgument = new StringAtom("~A");
		public static StringAtom WfcAxHostClass = new StringAtom("com.ms.wfc.ui.AxHost");
		public static StringAtom AwtTextComponentClass = new StringAtom("java.awt.TextComponent");
		public static StringAtom AwtTextAreaClass = new StringAtom("java.awt.TextArea");
		public static StringAtom AwtComponentClass = new StringAtom("java.awt.Component");
		public static StringAtom WinFormsFormClass = new StringAtom("System.Windows.Forms.Form");
		public static StringAtom TagInterface = new StringAtom("javax.servlet.jsp.tagext.Tag");
		public static StringAtom WfcEnumClass = new StringAtom("com.ms.wfc.core.Enum");
		public static StringAtom BodyContentClass = new StringAtom("javax.servlet.jsp.tagext.BodyContent");
		public static StringAtom BodyTagInterface = new StringAtom("javax.servlet.jsp.tagext.BodyTag");
		public static StringAtom AwtButtonClass = new StringAtom("java.awt.Button");
		public static StringAtom WfcComponentClass = new StringAtom("com.ms.wfc.core.Component");
		public static StringAtom WfcEventHandlerClass = new StringAtom("com.ms.wfc.core.EventHandler");
		public static StringAtom DxBehaviorClass = new StringAtom("com.ms.dxmedia.Behavior");
		public static StringAtom AwtContainerClass = new StringAtom("java.awt.Container");
		/// <summary>
		/// A one-character string atom, unlike the CharacterAtom fields above.
		/// </summary>
		public static StringAtom Dot = new StringAtom(".");
		public static StringAtom AwtCheckboxMenuItemClass = new StringAtom("java.awt.CheckboxMenuItem");
		public static StringAtom AwtListClass = new StringAtom("java.awt.List");
		public static StringAtom WfcUserControlClass = new StringAtom("com.ms.wfc.ui.UserControl");
	
	
	}
}
