/*
 * Builds a fixed set of atom constants, one per public static field, from literal text, small
 * integers and one character, and shares each instance with every reader of that field. No
 * initializer reads another field, so the textual order in which the static initializers run does
 * not change any value. The strings include Java-style package segments and qualified names, event
 * listener and adapter type names, registry method and key names, designer region markers and
 * comment text, and a few lowercase keywords. The fields are not readonly, so an assignment
 * anywhere replaces the value seen by every later reader.
 */
namespace Zenletia.Evaluator.ClassDeclarationFunctions
{
	/// <summary>
	/// Every member is static. All field initializers run together when the type is initialized, no
	/// later than the first field access, so reading one field also builds every other atom.
	/// </summary>
	public class AppletStrings
	{
		/// <summary>
		/// IntegerZero, IntegerOne and IntegerTwo are the only integer atoms here, holding 0, 1 and
		/// 2. Every other field except AtSignChar is a StringAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		/// <summary>
		/// Unlike StartName and StopName, which hold the bare words, StartSuffix and StopSuffix
		/// begin with a dot. Joining some text x with this atom as text gives x.start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".start");
		/// <summary>
		/// The angle brackets are part of the stored text. SummaryOpenTag further down holds the
		/// matching opening marker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryCloseTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("</summary>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerTwo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		/// <summary>
		/// Holds lowercase keyword text. BaseKeyword, TypeKeyword, EventKeyword and ValueName hold
		/// other bare lowercase words of the same kind.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThisKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("this");
		/// <summary>
		/// This is one of several camel-case method names starting with get, alongside
		/// getParameter, getImage, getParameterInfo and getAppletInfo. Each holds only the bare
		/// name, with no receiver and no parentheses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDocumentBaseMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDocumentBase");
		/// <summary>
		/// Package segments such as tagext, awt, servlet, lang, jsp, javax, java, com, ms and dll
		/// are stored as single words without dots. Joining java, DotSeparator and awt as text
		/// yields java.awt.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagExtPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tagext");
		/// <summary>
		/// Each of the eleven Listener names in this class has a matching Adapter name with the
		/// same prefix, as ComponentListener has ComponentAdapter. The pairs are not declared next
		/// to each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentAdapter");
		/// <summary>
		/// Holds the unqualified name. JavaLangStringName holds java.lang.String as a separate atom
		/// with no link to this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AwtPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("awt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryOpenTag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("<summary>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsActiveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isActive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParameterMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseMotionListener");
		/// <summary>
		/// GUID is all uppercase and is a different text from GuidKeyName's camel-case guidKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GUID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemListener");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComponentListener");
		/// <summary>
		/// The underscore is part of the name. LoadName holds the bare word Load separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageLoadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Page_Load");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResumeLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResumeLayout");
		/// <summary>
		/// SenderName and EventLetter hold the parameter names sender and e as two separate
		/// single-word atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sender");
		/// <summary>
		/// Holds only the root namespace segment. Win32Namespace already contains its dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// Stored already dotted as one atom. Joining ComPackage, MsPackage, DllPackage and
		/// CallbackName with DotSeparator between each part gives this same text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsDllCallbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.dll.Callback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		/// <summary>
		/// Holds only the sentence text, ending in a period, with no comment marker at its start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CodeGenComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CODEGEN: This call is required by the ASP.NET Web Form Designer.");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServletPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("servlet");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Win32Namespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Win32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseMotionAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseMotionAdapter");
		/// <summary>
		/// The four leading hyphens are part of the text, so any exact comparison needs all of
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MakeAppletMethodMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("----make-applet-method");
		/// <summary>
		/// A fully qualified dotted name kept as one atom, like JavaAwtDimensionName and
		/// SystemDrawingImageName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaNetUrlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.net.URL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContainerAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseAdapter");
		/// <summary>
		/// A single dot character stored as a string, which can be placed between package or
		/// namespace segments when joining them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassesRootName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassesRoot");
		/// <summary>
		/// Camel-case text with a lowercase first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("paramName");
		/// <summary>
		/// Both handler suffixes begin with an underscore, so joining some text x with one of them
		/// gives x_StopEventHandler or x_StartEventHandler.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopEventHandlerSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StopEventHandler");
		/// <summary>
		/// The spaces at both ends are part of the text, as in CreateControlKeyComment and
		/// OpenClsidKeyComment. Trimming them would change the length, which here is 26 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteControlKeyComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Delete the 'Control' key ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateSubKeyMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateSubKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartEventHandlerSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_StartEventHandler");
		/// <summary>
		/// This is the only CharacterAtom. It wraps one char rather than a one-character string, so
		/// it is a different atom type from the one-letter strings e, p and k.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom AtSignChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('@');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnclosingInstanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enclosingInstance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnregisterFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnregisterFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventHandlerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventHandler");
		/// <summary>
		/// The word true is stored as text in a StringAtom, not as a boolean value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueLiteral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("true");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdjustmentAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyListener");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusListener");
		/// <summary>
		/// IterationTag, Tag and BodyTag are three separate type names, with no common prefix atom
		/// between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IterationTagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IterationTag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lang");
		/// <summary>
		/// Begins with a hash sign and carries the whole region title. WebFormRegionEnd holds the
		/// matching #endregion without a title.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebFormRegionStart = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#region Web Form Designer generated code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		/// <summary>
		/// All lowercase and starting with a dot, unlike GetParameterMethod's getParameter. Even
		/// with the dot removed, a case-sensitive comparison of getparameter with getParameter
		/// fails, so the two texts cannot be swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParameterLowerSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".getparameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetImageMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getImage");
		/// <summary>
		/// RegistryKey, Registry, ClassesRoot, CreateSubKey, OpenSubKey, DeleteSubKey and Close are
		/// stored as bare names, each without a receiver or argument list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegistryKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegistryKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuidKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("guidKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RunnableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Runnable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("base");
		/// <summary>
		/// EventLetter, PLetter and KeyLetter each hold a one-letter lowercase string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventLetter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndInitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndInit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseListener");
		/// <summary>
		/// Starts with a lowercase the and has no leading verb, so this text alone is not a
		/// complete sentence.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReplaceMethodBodyHint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("the contents of this method with the code editor.");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetParameterInfoMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameterInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JspPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("jsp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteSubKeyMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteSubKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextListener");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegistryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Registry");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainerListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContainerListener");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PLetter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("p");
		/// <summary>
		/// Holds one closing brace character, as a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseBraceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("}");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("start");
		/// <summary>
		/// disposing, Dispose and Disposed are three distinct texts that differ in case and ending,
		/// so none can stand for another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposingParam = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("disposing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnInitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnInit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StopSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".stop");
		/// <summary>
		/// Holds a full sentence with no final period and no comment marker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DesignerRequiredComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Required method for Designer support - do not modify");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallbackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Callback");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionListener");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateControlKeyComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Create the 'Control' key ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetAppletInfoMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getAppletInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resize");
		/// <summary>
		/// Lowercase ctrl is a separate text from ControlName's Control.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtrlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ctrl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaAwtDimensionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Dimension");
		/// <summary>
		/// All lowercase and already dotted. The three segments match ComPackage, MsPackage and a
		/// win32 segment that has no atom of its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWin32Package = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.win32");
		/// <summary>
		/// InitializeComponent and ComponentsName's components differ in case and length, so they
		/// are separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeComponentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitializeComponent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSubKeyMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSubKey");
		/// <summary>
		/// In this C# literal the doubled backslash stores one character, so the text is CLSID, a
		/// backslash, then {guid}. The spaces at both ends are kept.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenClsidKeyComment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" Open the CLSID\\{guid} key for write access ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("components");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WindowListener");
		/// <summary>
		/// The four backslashes in the literal store two characters, so the text is CLSID, two
		/// backslashes and an opening brace: 8 characters in all, against the single backslash in
		/// OpenClsidKeyComment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClsidKeyPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLSID\\\\{");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyAdapter");
		/// <summary>
		/// Begins with an underscore, so joining some text x with it gives x_Class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisposedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Disposed");
		/// <summary>
		/// Lowercase init is separate from OnInitName's OnInit.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WindowAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaxPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("javax");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BodyTagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BodyTag");
		/// <summary>
		/// Holds the qualified name. Joining SystemNamespace, DotSeparator and EventArgsName as
		/// text yields this same string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java");
		/// <summary>
		/// RegisterFunction and UnregisterFunction differ only by the Un prefix and are separate
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RegisterFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterFunction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyLetter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("k");
		/// <summary>
		/// Thread and RunnableName's Runnable are bare type names without a package.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreadName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Thread");
		/// <summary>
		/// Holds only the closing directive text, with nothing after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WebFormRegionEnd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#endregion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DllPackage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dll");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaLangStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActionAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusAdapterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusAdapter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdjustmentListenerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdjustmentListener");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventArgs");
		/// <summary>
		/// Capital-T Type is a separate atom from TypeKeyword's lowercase type, so any
		/// case-sensitive comparison treats the two as different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		/// <summary>
		/// BeginInit and EndInit are stored as two independent atoms, with nothing in this class
		/// linking one to the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginInitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginInit");
		/// <summary>
		/// Capitalized Var, stored as plain text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Var");
	}
}
