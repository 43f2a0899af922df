/*
 * Holds a fixed table of shared atoms: integer atoms for 0 through 3, and string atoms. The string
 * atoms carry fully qualified .NET, Java, COM and DIRECTLib type names, bare namespaces, bare
 * member names, literal texts and two absolute file-system paths. Every member is a public static
 * field with an initializer, so no method and no call order is involved. Any code reads a field
 * directly and gets the same instance as every other reader. None of the initializers reads
 * another field, so reordering or inserting entries changes only the textual order in which the
 * runtime builds them.
 */
namespace Zenletia.Evaluator.GlobalVars
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	/// <summary>
	/// The class is not static but has no instance members, so an instance would carry no state. No
	/// field is readonly, so an assignment anywhere replaces that atom for every later reader in
	/// the process.
	/// </summary>
	public class MappingTable
	{
		/// <summary>
		/// The integer atoms are built from long literals, so each holds a 64-bit value. Zero, One
		/// and Two sit together here while Three appears further down; that split is harmless
		/// because no initializer reads another field.
		/// </summary>
		public static IntegerAtom ZeroAtom = new IntegerAtom(0L);
		public static IntegerAtom OneAtom = new IntegerAtom(1L);
		public static IntegerAtom TwoAtom = new IntegerAtom(2L);
		/// <summary>
		/// Entries are neither grouped by library nor sorted, so checking whether a name is already
		/// present means searching for its text rather than scanning one region of the class.
		/// </summary>
		public static StringAtom PointFTypeName = new StringAtom("System.Drawing.PointF");
		/// <summary>
		/// This is a bare member name with no namespace or type prefix. Text, MaxLength,
		/// AutoArrange, ItemSize, ScrollChange, ThousandsSeparator and InterceptArrowKeys are other
		/// atoms of this kind.
		/// </summary>
		public static StringAtom AcceptsReturn = new StringAtom("AcceptsReturn");
		/// <summary>
		/// The full DIRECTLib names throughout the table and the DirectLibNamespace atom that holds
		/// only the prefix are separate objects, so editing the prefix atom does not alter any full
		/// name.
		/// </summary>
		public static StringAtom D3dExecuteBufferDescTypeName = new StringAtom("DIRECTLib.D3dExecuteBufferDesc");
		public static StringAtom DDCapsTypeName = new StringAtom("DIRECTLib.DDCaps");
		/// <summary>
		/// This completes the run of integer atoms from 0 to 3; no integer atom above 3 is defined
		/// in this class.
		/// </summary>
		public static IntegerAtom ThreeAtom = new IntegerAtom(3L);
		/// <summary>
		/// Values like this are held only as text, so nothing here checks that the named type
		/// exists or is loadable.
		/// </summary>
		public static StringAtom ProgressBarTypeName = new StringAtom("System.Windows.Forms.ProgressBar");
		/// <summary>
		/// Most ADODB names keep the enum's own type name after the prefix.
		/// AsyncThreadPriorityEnumTypeName and ADCPROP_UPDATECRITERIA_ENUMTypeName instead carry
		/// upper-case ADCPROP_ text, so a field name does not always echo its string.
		/// </summary>
		public static StringAtom PropertyAttributesEnumTypeName = new StringAtom("ADODB.PropertyAttributesEnum");
		/// <summary>
		/// Delegate type names such as this handler recur across the table, each as its own
		/// StringAtom carrying the full System.Windows.Forms path.
		/// </summary>
		public static StringAtom StatusBarDrawItemEventHandlerTypeName = new StringAtom("System.Windows.Forms.StatusBarDrawItemEventHandler");
		/// <summary>
		/// This Java class name sits in the same table as the .NET names. StringTypeName holds the
		/// System counterpart, and the two are unrelated objects with different text.
		/// </summary>
		public static StringAtom JavaStringTypeName = new StringAtom("java.lang.String");
		public static StringAtom D3dRMQuaternionTypeName = new StringAtom("DIRECTLib.D3dRMQuaternion");
		public static StringAtom SortOrderTypeName = new StringAtom("System.Windows.Forms.SortOrder");
		public static StringAtom ContentsResizedEventHandlerTypeName = new StringAtom("System.Windows.Forms.ContentsResizedEventHandler");
		public static StringAtom D3dLVertexTypeName = new StringAtom("DIRECTLib.D3dLVertex");
		public static StringAtom DDBltFxTypeName = new StringAtom("DIRECTLib.DDBltFx");
		public static StringAtom JoyInfoTypeName = new StringAtom("DIRECTLib.JoyInfo");
		public static StringAtom ItemCheckEventHandlerTypeName = new StringAtom("System.Windows.Forms.ItemCheckEventHandler");
		/// <summary>
		/// This holds a namespace alone, with no type after it. AccessibilityNamespaceName,
		/// AdodbNamespace, SystemWebNamespace, RdsNamespace, MsdascNamespace and the javax and
		/// com.ms namespace atoms follow the same form.
		/// </summary>
		public static StringAtom MessagingNamespaceName = new StringAtom("System.Messaging");
		public static StringAtom DragActionTypeName = new StringAtom("System.Windows.Forms.DragAction");
		public static StringAtom PositionEnumTypeName = new StringAtom("ADODB.PositionEnum");
		public static StringAtom D3dRMPickDescTypeName = new StringAtom("DIRECTLib.D3dRMPickDesc");
		/// <summary>
		/// System.Collections names such as this one and BitArrayTypeName are stored in full,
		/// including the namespace.
		/// </summary>
		public static StringAtom ComparerTypeName = new StringAtom("System.Collections.Comparer");
		public static StringAtom NumberFormatInfoTypeName = new StringAtom("System.Globalization.NumberFormatInfo");
		public static StringAtom DPSessionDescTypeName = new StringAtom("DIRECTLib.DPSessionDesc");
		public static StringAtom D3dVertexTypeName = new StringAtom("DIRECTLib.D3dVertex");
		/// <summary>
		/// The System.Data.OleDb names are five separate atoms: OleDbType, OleDbCommand,
		/// OleDbDataReader, OleDbConnection and OleDbException. They sit beside the ADODB names
		/// without sharing any text object.
		/// </summary>
		public static StringAtom OleDbTypeTypeName = new StringAtom("System.Data.OleDb.OleDbType");
		public static StringAtom MdiClientTypeName = new StringAtom("System.Windows.Forms.MdiClient");
		public static StringAtom AccessibilityNamespaceName = new StringAtom("Accessibility");
		/// <summary>
		/// The System.Web names are HttpCookie, HttpRequest, HttpApplicationState, HttpResponse,
		/// HttpContext and WebControlsBorderStyle. SystemWebNamespace holds just their common
		/// prefix, as a separate atom.
		/// </summary>
		public static StringAtom HttpCookieTypeName = new StringAtom("System.Web.HttpCookie");
		public static StringAtom MarshalOptionsEnumTypeName = new StringAtom("ADODB.MarshalOptionsEnum");
		public static StringAtom CharacterCasingTypeName = new StringAtom("System.Windows.Forms.CharacterCasing");
		/// <summary>
		/// RDS enum names use their own prefix, which matches RdsNamespace rather than
		/// AdodbNamespace.
		/// </summary>
		public static StringAtom ADCExecuteOptionEnumTypeName = new StringAtom("RDS.ADCExecuteOptionEnum");
		public static StringAtom D3dMaterialDescTypeName = new StringAtom("DIRECTLib.D3dMaterialDesc");
		public static StringAtom DateBoldEventHandlerTypeName = new StringAtom("System.Windows.Forms.DateBoldEventHandler");
		public static StringAtom OleDbCommandTypeName = new StringAtom("System.Data.OleDb.OleDbCommand");
		/// <summary>
		/// The text here is the upper-case COSERVERINFO under com.ms.com. CoServerInfoName holds an
		/// MSDASC form with a leading underscore, and the two strings never compare equal.
		/// </summary>
		public static StringAtom ComServerInfoTypeName = new StringAtom("com.ms.com.COSERVERINFO");
		public static StringAtom DrawItemStateTypeName = new StringAtom("System.Windows.Forms.DrawItemState");
		public static StringAtom StringTypeName = new StringAtom("System.String");
		/// <summary>
		/// Several System.EnterpriseServices names are stored individually: ContextUtil,
		/// SecurityCallers, SharedPropertyGroupManager, SharedProperty, SecurityIdentity,
		/// SharedPropertyGroup and SecurityCallContext. EnterpriseServicesNamespace holds the
		/// prefix alone.
		/// </summary>
		public static StringAtom ContextUtilTypeName = new StringAtom("System.EnterpriseServices.ContextUtil");
		public static StringAtom HttpRequestTypeName = new StringAtom("System.Web.HttpRequest");
		public static StringAtom MouseEventHandlerTypeName = new StringAtom("System.Windows.Forms.MouseEventHandler");
		/// <summary>
		/// Field name and text differ in form here: the stored string is upper case with
		/// underscores, so any search by text must use that exact spelling.
		/// </summary>
		public static StringAtom AsyncThreadPriorityEnumTypeName = new StringAtom("ADODB.ADCPROP_ASYNCTHREADPRIORITY_ENUM");
		public static StringAtom ADCFetchOptionEnumTypeName = new StringAtom("RDS.ADCFetchOptionEnum");
		/// <summary>
		/// Each WFC control class name repeats the class segment, as in TabControl.TabControl. The
		/// same doubled ending holds for TabStrip, ToolBarButton, ImageList, UpDown, ColumnHeader,
		/// RichEdit, MonthCalendar, Rebar, ListView, Edit, Button and TabBase.
		/// </summary>
		public static StringAtom TabControlClassName = new StringAtom("com.ms.wfc.ui.TabControl.TabControl");
		public static StringAtom ResyncEnumTypeName = new StringAtom("ADODB.ResyncEnum");
		public static StringAtom ToolBarButtonStyleTypeName = new StringAtom("System.Windows.Forms.ToolBarButtonStyle");
		public static StringAtom SplitterEventHandlerTypeName = new StringAtom("System.Windows.Forms.SplitterEventHandler");
		public static StringAtom FileShareTypeName = new StringAtom("System.IO.FileShare");
		public static StringAtom JoyCapsTypeName = new StringAtom("DIRECTLib.JoyCaps");
		/// <summary>
		/// IMarshal appears here under com.ms.com and again under com.ms.wfc.data in
		/// DataIMarshalName. IPersist has three atoms, under com.ms.com, com.ms.wfc.ax and
		/// com.ms.wfc.data, so choose by prefix.
		/// </summary>
		public static StringAtom IMarshalName = new StringAtom("com.ms.com.IMarshal");
		public static StringAtom TabAppearanceTypeName = new StringAtom("System.Windows.Forms.TabAppearance");
		public static StringAtom ScrollEventTypeTypeName = new StringAtom("System.Windows.Forms.ScrollEventType");
		/// <summary>
		/// This names an enum member, not a type: the text is the BorderStyle type name followed by
		/// .FixedSingle. FlatStyleSystem is the other atom of this member form.
		/// </summary>
		public static StringAtom BorderStyleFixedSingle = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom ImageListStreamerTypeName = new StringAtom("System.Windows.Forms.ImageListStreamer");
		public static StringAtom ShortcutTypeName = new StringAtom("System.Windows.Forms.Shortcut");
		public static StringAtom DebugTypeName = new StringAtom("System.Diagnostics.Debug");
		public static StringAtom GiveFeedbackEventHandlerTypeName = new StringAtom("System.Windows.Forms.GiveFeedbackEventHandler");
		public static StringAtom MethodInvokerTypeName = new StringAtom("System.Windows.Forms.MethodInvoker");
		/// <summary>
		/// Because the atom is shared, every place that reads this field refers to the same object
		/// holding this property name.
		/// </summary>
		public static StringAtom Text = new StringAtom("Text");
		public static StringAtom D3dDeviceDescTypeName = new StringAtom("DIRECTLib.D3dDeviceDesc");
		public static StringAtom CursorTypeEnumTypeName = new StringAtom("ADODB.CursorTypeEnum");
		public static StringAtom ADCReadyStateEnumTypeName = new StringAtom("RDS.ADCReadyStateEnum");
		/// <summary>
		/// Three ColorDepth atoms exist: this bare name, ColorDepthType with the full type name,
		/// and ColorDepth4Bit. Each holds different text, so they are not interchangeable.
		/// </summary>
		public static StringAtom ColorDepth = new StringAtom("ColorDepth");
		/// <summary>
		/// This holds a method path, a class name plus add, rather than a type name. It is the only
		/// java.awt entry in the table.
		/// </summary>
		public static StringAtom JavaListAddName = new StringAtom("java.awt.List.add");
		/// <summary>
		/// This is a plain identifier rather than a library name. Its capitalised spelling differs
		/// from state, isActiveVar and event_sender, and each is kept exactly as written.
		/// </summary>
		public static StringAtom CurrentClass = new StringAtom("CurrentClass");
		public static StringAtom DragDropEffectsTypeName = new StringAtom("System.Windows.Forms.DragDropEffects");
		public static StringAtom StringFormatEnumTypeName = new StringAtom("ADODB.StringFormatEnum");
		public static StringAtom FontTypeName = new StringAtom("System.Drawing.Font");
		/// <summary>
		/// This is a sub-namespace of the text in DataNamespace. The two atoms are independent
		/// literals, so changing one does not change the other.
		/// </summary>
		public static StringAtom RdsDataNamespace = new StringAtom("com.ms.wfc.data.rds");
		/// <summary>
		/// The leading underscore of _ULARGE_INTEGER is kept. DataULargeIntegerName holds the same
		/// tail under com.ms.wfc.data instead of MSDASC.
		/// </summary>
		public static StringAtom ULargeIntegerName = new StringAtom("MSDASC._ULARGE_INTEGER");
		public static StringAtom D3dTriangleTypeName = new StringAtom("DIRECTLib.D3dTriangle");
		public static StringAtom HatchStyleTypeName = new StringAtom("System.Drawing.Drawing2D.HatchStyle");
		public static StringAtom DayTypeName = new StringAtom("System.Windows.Forms.Day");
		public static StringAtom AccessibleStatesTypeName = new StringAtom("System.Windows.Forms.AccessibleStates");
		public static StringAtom JmsNamespace = new StringAtom("javax.jms");
		/// <summary>
		/// This is one of the short System type names in this table, alongside Byte, Int16, Int32,
		/// Int64, Single, Double, Decimal, Char, String, Void, DateTime and Guid.
		/// </summary>
		public static StringAtom BooleanTypeName = new StringAtom("System.Boolean");
		public static StringAtom MaxLength = new StringAtom("MaxLength");
		public static StringAtom AutoArrange = new StringAtom("AutoArrange");
		public static StringAtom HttpApplicationStateTypeName = new StringAtom("System.Web.HttpApplicationState");
		public static StringAtom CursorsTypeName = new StringAtom("System.Windows.Forms.Cursors");
		/// <summary>
		/// This holds a full type name although the field lacks the TypeName suffix.
		/// ItemActivation, BorderStyleType and DirectRect are other fields that hold type names
		/// without that suffix.
		/// </summary>
		public static StringAtom StatusBarPanelAutoSize = new StringAtom("System.Windows.Forms.StatusBarPanelAutoSize");
		public static StringAtom IsolationLevelEnumTypeName = new StringAtom("ADODB.IsolationLevelEnum");
		public static StringAtom DDPixelFormatTypeName = new StringAtom("DIRECTLib.DDPixelFormat");
		public static StringAtom ErrorValueEnumTypeName = new StringAtom("ADODB.ErrorValueEnum");
		public static StringAtom BufferedStreamTypeName = new StringAtom("System.IO.BufferedStream");
		public static StringAtom TabStripClassName = new StringAtom("com.ms.wfc.ui.TabStrip.TabStrip");
		/// <summary>
		/// Attribute type names keep their Attribute suffix in the text. DefaultValue,
		/// DesignerSerializationVisibility, Bindable, Editor, Localizable and Browsable follow the
		/// same rule.
		/// </summary>
		public static StringAtom DispIdAttributeTypeName = new StringAtom("System.Runtime.InteropServices.DispIdAttribute");
		public static StringAtom InputLanguageChangingEventHandlerTypeName = new StringAtom("System.Windows.Forms.InputLanguageChangingEventHandler");
		public static StringAtom SecurityCallersTypeName = new StringAtom("System.EnterpriseServices.SecurityCallers");
		public static StringAtom D3dRMImageTypeName = new StringAtom("DIRECTLib.D3dRMImage");
		/// <summary>
		/// StackOverflow, ExecutionEngine, MulticastNotSupported, IndexOutOfRange and
		/// TargetInvocation exception names are stored only as text; nothing in this class loads or
		/// throws them.
		/// </summary>
		public static StringAtom StackOverflowExceptionTypeName = new StringAtom("System.StackOverflowException");
		public static StringAtom ConnectOptionEnumTypeName = new StringAtom("ADODB.ConnectOptionEnum");
		/// <summary>
		/// This holds com.ms.com.COAUTHINFO, while CoauthInfoName holds the MSDASC form with an
		/// underscore. The two field names are close, so check the text before picking one.
		/// </summary>
		public static StringAtom CoAuthInfoTypeName = new StringAtom("com.ms.com.COAUTHINFO");
		public static StringAtom NodeLabelEditEventHandlerTypeName = new StringAtom("System.Windows.Forms.NodeLabelEditEventHandler");
		public static StringAtom AffectEnumTypeName = new StringAtom("ADODB.AffectEnum");
		public static StringAtom D3dViewportDescTypeName = new StringAtom("DIRECTLib.D3dViewportDesc");
		public static StringAtom DDSurfaceDescTypeName = new StringAtom("DIRECTLib.DDSurfaceDesc");
		public static StringAtom ByteTypeName = new StringAtom("System.Byte");
		public static StringAtom CursorOptionEnumTypeName = new StringAtom("ADODB.CursorOptionEnum");
		public static StringAtom ItemActivation = new StringAtom("System.Windows.Forms.ItemActivation");
		/// <summary>
		/// This is lower-case true held as a StringAtom, so it is text rather than a boolean value.
		/// FalseLiteral is its pair.
		/// </summary>
		public static StringAtom TrueLiteral = new StringAtom("true");
		public static StringAtom D3dFindDeviceSearchTypeName = new StringAtom("DIRECTLib.D3dFindDeviceSearch");
		public static StringAtom FileVersionInfoTypeName = new StringAtom("System.Diagnostics.FileVersionInfo");
		public static StringAtom IPersistName = new StringAtom("com.ms.com.IPersist");
		public static StringAtom ISequentialStreamTypeName = new StringAtom("com.ms.com.ISequentialStream");
		public static StringAtom PictureBoxSizeModeTypeName = new StringAtom("System.Windows.Forms.PictureBoxSizeMode");
		public static StringAtom IPersistFileTypeName = new StringAtom("com.ms.com.IPersistFile");
		public static StringAtom FontStyleTypeName = new StringAtom("System.Drawing.FontStyle");
		public static StringAtom RichTextBoxScrollBarsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxScrollBars");
		public static StringAtom ExecutionEngineExceptionTypeName = new StringAtom("System.ExecutionEngineException");
		/// <summary>
		/// This is the bare ADODB prefix. Every ADODB enum name above and below carries this same
		/// text before its dot, in its own literal.
		/// </summary>
		public static StringAtom AdodbNamespace = new StringAtom("ADODB");
		public static StringAtom MenuGlyphTypeName = new StringAtom("System.Windows.Forms.MenuGlyph");
		public static StringAtom StatusBarPanelStyleTypeName = new StringAtom("System.Windows.Forms.StatusBarPanelStyle");
		public static StringAtom TabSizeModeTypeName = new StringAtom("System.Windows.Forms.TabSizeMode");
		public static StringAtom ResourceWriterTypeName = new StringAtom("System.Resources.ResourceWriter");
		public static StringAtom MarshalTypeName = new StringAtom("System.Runtime.InteropServices.Marshal");
		public static StringAtom MulticastNotSupportedExceptionTypeName = new StringAtom("System.MulticastNotSupportedException");
		public static StringAtom CompareEnumTypeName = new StringAtom("ADODB.CompareEnum");
		public static StringAtom XactAttributeEnumTypeName = new StringAtom("ADODB.XactAttributeEnum");
		public static StringAtom DataGridLineStyleTypeName = new StringAtom("System.Windows.Forms.DataGridLineStyle");
		public static StringAtom SystemWebNamespace = new StringAtom("System.Web");
		public static StringAtom SharedPropertyGroupManagerTypeName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static StringAtom DSBCapsTypeName = new StringAtom("DIRECTLib.DSBCaps");
		public static StringAtom RichTextBoxFindsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxFinds");
		public static StringAtom StringFormatTypeName = new StringAtom("System.Drawing.StringFormat");
		public static StringAtom PaintEventHandlerTypeName = new StringAtom("System.Windows.Forms.PaintEventHandler");
		public static StringAtom LayoutEventHandlerTypeName = new StringAtom("System.Windows.Forms.LayoutEventHandler");
		/// <summary>
		/// This holds a single name with no dots, and the field carries no Namespace suffix, unlike
		/// the other prefix-only atoms.
		/// </summary>
		public static StringAtom DirectAnimation = new StringAtom("DirectAnimation");
		public static StringAtom LeftRightAlignmentTypeName = new StringAtom("System.Windows.Forms.LeftRightAlignment");
		public static StringAtom FileInfoTypeName = new StringAtom("System.IO.FileInfo");
		public static StringAtom RecordStatusEnumTypeName = new StringAtom("ADODB.RecordStatusEnum");
		public static StringAtom GuidTypeName = new StringAtom("System.Guid");
		public static StringAtom SharedPropertyTypeName = new StringAtom("System.EnterpriseServices.SharedProperty");
		public static StringAtom Ole32Namespace = new StringAtom("com.ms.win32.Ole32");
		public static StringAtom ToolBarButtonClickEventHandlerTypeName = new StringAtom("System.Windows.Forms.ToolBarButtonClickEventHandler");
		public static StringAtom ColorTypeName = new StringAtom("System.Drawing.Color");
		public static StringAtom SecurityIdentityTypeName = new StringAtom("System.EnterpriseServices.SecurityIdentity");
		/// <summary>
		/// This absolute path is rooted at a drive letter, with each backslash escaped in the
		/// literal. It is fixed when the class initializes, so a different folder layout means
		/// editing this literal or assigning the field before any code reads it.
		/// </summary>
		public static StringAtom StandardMapsPath = new StringAtom("G:\\Rescue\\Translator\\KablokMaps\\StandardMaps");
		public static StringAtom ManualResetEventTypeName = new StringAtom("System.Threading.ManualResetEvent");
		public static StringAtom ColorDepth4Bit = new StringAtom("System.Windows.Forms.ColorDepth4Bit");
		/// <summary>
		/// This holds a C# constructor expression as text, not a type name. SizeLiteralPadded holds
		/// the same text plus one trailing space, so an exact string comparison tells the two
		/// apart.
		/// </summary>
		public static StringAtom SizeLiteral = new StringAtom("new System.Drawing.Size(0,18)");
		public static StringAtom SecurityManagerTypeName = new StringAtom("System.Security.SecurityManager");
		public static StringAtom DefaultValueAttributeTypeName = new StringAtom("System.ComponentModel.DefaultValueAttribute");
		public static StringAtom EnterpriseServicesNamespace = new StringAtom("System.EnterpriseServices");
		public static StringAtom ToolBarAppearanceTypeName = new StringAtom("System.Windows.Forms.ToolBarAppearance");
		public static StringAtom InputLanguageChangedEventHandlerTypeName = new StringAtom("System.Windows.Forms.InputLanguageChangedEventHandler");
		public static StringAtom Border3DSideTypeName = new StringAtom("System.Windows.Forms.Border3DSide");
		public static StringAtom SharedPropertyGroupTypeName = new StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		public static StringAtom DateRangeEventHandlerTypeName = new StringAtom("System.Windows.Forms.DateRangeEventHandler");
		/// <summary>
		/// OneString and ZeroString are string atoms holding digit text. They are distinct from
		/// OneAtom and ZeroAtom, which are integer atoms built from 1L and 0L.
		/// </summary>
		public static StringAtom OneString = new StringAtom("1");
		public static StringAtom ZeroString = new StringAtom("0");
		public static StringAtom D3dStatsTypeName = new StringAtom("DIRECTLib.D3dStats");
		public static StringAtom PointTypeName = new StringAtom("System.Drawing.Point");
		public static StringAtom D3dTLVertexTypeName = new StringAtom("DIRECTLib.D3dTLVertex");
		public static StringAtom AxIPersistName = new StringAtom("com.ms.wfc.ax.IPersist");
		public static StringAtom DecimalTypeName = new StringAtom("System.Decimal");
		public static StringAtom SecurityCallContextTypeName = new StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static StringAtom SolidBrushTypeName = new StringAtom("System.Drawing.SolidBrush");
		public static StringAtom LayoutEventArgsTypeName = new StringAtom("System.Windows.Forms.LayoutEventArgs");
		public static StringAtom MdiLayoutTypeName = new StringAtom("System.Windows.Forms.MdiLayout");
		public static StringAtom ColumnHeaderStyleTypeName = new StringAtom("System.Windows.Forms.ColumnHeaderStyle");
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		public static StringAtom RegistryName = new StringAtom("Microsoft.Win32.Registry");
		public static StringAtom TextureBrushTypeName = new StringAtom("System.Drawing.TextureBrush");
		/// <summary>
		/// This differs from SizeLiteral only by its final space. Trimming both texts before
		/// comparing would make them match.
		/// </summary>
		public static StringAtom SizeLiteralPadded = new StringAtom("new System.Drawing.Size(0,18) ");
		public static StringAtom AnchorStylesTypeName = new StringAtom("System.Windows.Forms.AnchorStyles");
		public static StringAtom ToolTipTypeName = new StringAtom("System.Windows.Forms.ToolTip");
		public static StringAtom BitArrayTypeName = new StringAtom("System.Collections.BitArray");
		public static StringAtom ToolBarButtonClassName = new StringAtom("com.ms.wfc.ui.ToolBarButton.ToolBarButton");
		public static StringAtom MeasureItemEventHandlerTypeName = new StringAtom("System.Windows.Forms.MeasureItemEventHandler");
		public static StringAtom Int64TypeName = new StringAtom("System.Int64");
		public static StringAtom MenuMergeTypeName = new StringAtom("System.Windows.Forms.MenuMerge");
		public static StringAtom BookmarkEnumTypeName = new StringAtom("ADODB.BookmarkEnum");
		public static StringAtom DrawItemEventHandlerTypeName = new StringAtom("System.Windows.Forms.DrawItemEventHandler");
		/// <summary>
		/// This names a nested type, written with a dot between the outer MonthCalendar and the
		/// inner type. HitAreaName and SpecialFolderTypeName use the same outer.inner form.
		/// </summary>
		public static StringAtom HitTestInfoName = new StringAtom("System.Windows.Forms.MonthCalendar.HitTestInfo");
		public static StringAtom MouseButtonsTypeName = new StringAtom("System.Windows.Forms.MouseButtons");
		public static StringAtom DashStyleTypeName = new StringAtom("System.Drawing.Drawing2D.DashStyle");
		/// <summary>
		/// InteropServices names such as STATSTG, CONNECTDATA and BIND_OPTS keep their upper-case
		/// spelling, including the underscore in BIND_OPTS.
		/// </summary>
		public static StringAtom STATSTGTypeName = new StringAtom("System.Runtime.InteropServices.STATSTG");
		public static StringAtom DateTimeFormatInfoTypeName = new StringAtom("System.Globalization.DateTimeFormatInfo");
		/// <summary>
		/// The com.ms.wfc.ole32 names here and in IOleDataObject, IOleDataFormat and IOleDropTarget
		/// form one group, each in its own atom.
		/// </summary>
		public static StringAtom IOleDataObjectWithIStreamTypeName = new StringAtom("com.ms.wfc.ole32.IOleDataObjectWithIStream");
		public static StringAtom ImagelistClassName = new StringAtom("com.ms.wfc.ui.ImageList.ImageList");
		public static StringAtom D3dLightDescTypeName = new StringAtom("DIRECTLib.D3dLightDesc");
		public static StringAtom Int32TypeName = new StringAtom("System.Int32");
		public static StringAtom CommandTypeTypeName = new StringAtom("System.Data.CommandType");
		/// <summary>
		/// This is the second drive-rooted path and shares its parent folder with StandardMapsPath.
		/// The same rule holds: the location is baked into the literal at initialization.
		/// </summary>
		public static StringAtom DeclarationsMapsPath = new StringAtom("G:\\Rescue\\Translator\\KablokMaps\\DeclarationsMaps");
		public static StringAtom Int16TypeName = new StringAtom("System.Int16");
		public static StringAtom EventHandlerListTypeName = new StringAtom("System.ComponentModel.EventHandlerList");
		public static StringAtom DesignerSerializationVisibilityAttributeTypeName = new StringAtom("System.ComponentModel.DesignerSerializationVisibilityAttribute");
		public static StringAtom IEnumUnknownTypeName = new StringAtom("com.ms.wfc.ax.IEnumUnknown");
		public static StringAtom DataTypeEnumTypeName = new StringAtom("ADODB.DataTypeEnum");
		/// <summary>
		/// Besides this Windows Forms type name, WebControlsBorderStyle, BorderStyleName and
		/// BorderStyleFixedSingle also carry BorderStyle text. Each string differs, so pick by the
		/// full text needed.
		/// </summary>
		public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom PersistStreamTypeName = new StringAtom("com.ms.wfc.data.PersistStream");
		public static StringAtom DataIMarshalName = new StringAtom("com.ms.wfc.data.IMarshal");
		public static StringAtom WebControlsBorderStyle = new StringAtom("System.Web.UI.WebControls.BorderStyle");
		public static StringAtom KeysTypeName = new StringAtom("System.Windows.Forms.Keys");
		public static StringAtom ToolBarTextAlignTypeName = new StringAtom("System.Windows.Forms.ToolBarTextAlign");
		public static StringAtom EmptyString = new StringAtom("");
		public static StringAtom HttpResponseTypeName = new StringAtom("System.Web.HttpResponse");
		public static StringAtom LockTypeEnumTypeName = new StringAtom("ADODB.LockTypeEnum");
		public static StringAtom ParameterAttributesEnumTypeName = new StringAtom("ADODB.ParameterAttributesEnum");
		public static StringAtom HttpContextTypeName = new StringAtom("System.Web.HttpContext");
		public static StringAtom AppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
		public static StringAtom DragEventHandlerTypeName = new StringAtom("System.Windows.Forms.DragEventHandler");
		public static StringAtom GCHandleTypeName = new StringAtom("System.Runtime.InteropServices.GCHandle");
		public static StringAtom BindableAttributeTypeName = new StringAtom("System.ComponentModel.BindableAttribute");
		public static StringAtom DS3dBufferTypeName = new StringAtom("DIRECTLib.DS3dBuffer");
		/// <summary>
		/// This is a bare property name without a namespace. BorderStyleType holds the full type
		/// name instead.
		/// </summary>
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static StringAtom DockStyleTypeName = new StringAtom("System.Windows.Forms.DockStyle");
		public static StringAtom DialogResultTypeName = new StringAtom("System.Windows.Forms.DialogResult");
		public static StringAtom IOleDataObjectTypeName = new StringAtom("com.ms.wfc.ole32.IOleDataObject");
		public static StringAtom IconTypeName = new StringAtom("System.Drawing.Icon");
		/// <summary>
		/// AnchorEditor and DockEditor both sit under the System.Windows.Forms.Design sub-namespace
		/// rather than directly under System.Windows.Forms.
		/// </summary>
		public static StringAtom AnchorEditorTypeName = new StringAtom("System.Windows.Forms.Design.AnchorEditor");
		public static StringAtom OleDbDataReaderTypeName = new StringAtom("System.Data.OleDb.OleDbDataReader");
		public static StringAtom DSResourceDescTypeName = new StringAtom("DIRECTLib.DSResourceDesc");
		public static StringAtom ItemSize = new StringAtom("ItemSize");
		public static StringAtom KeyEventHandlerTypeName = new StringAtom("System.Windows.Forms.KeyEventHandler");
		/// <summary>
		/// This camel-case identifier text is kept exactly. Unlike the type-name atoms, it contains
		/// no dots.
		/// </summary>
		public static StringAtom IsActiveVar = new StringAtom("isActiveVar");
		public static StringAtom DxMediaNamespace = new StringAtom("com.ms.dxmedia");
		public static StringAtom RectangleTypeName = new StringAtom("System.Drawing.Rectangle");
		public static StringAtom IUnknownTypeName = new StringAtom("com.ms.com.IUnknown");
		public static StringAtom D3dRectTypeName = new StringAtom("DIRECTLib.D3dRect");
		public static StringAtom GraphicsPathTypeName = new StringAtom("System.Drawing.Drawing2D.GraphicsPath");
		public static StringAtom IAccessibleDefaultTypeName = new StringAtom("com.ms.com.IAccessibleDefault");
		public static StringAtom GraphicsTypeName = new StringAtom("System.Drawing.Graphics");
		public static StringAtom HitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea");
		public static StringAtom CoAuthIdentityTypeName = new StringAtom("com.ms.com.COAUTHIDENTITY");
		public static StringAtom ScrollBarsTypeName = new StringAtom("System.Windows.Forms.ScrollBars");
		public static StringAtom ScrollChange = new StringAtom("ScrollChange");
		public static StringAtom MessageTypeName = new StringAtom("System.Windows.Forms.Message");
		public static StringAtom DockEditorTypeName = new StringAtom("System.Windows.Forms.Design.DockEditor");
		public static StringAtom D3dRMVertexTypeName = new StringAtom("DIRECTLib.D3dRMVertex");
		public static StringAtom TreeViewEventHandlerTypeName = new StringAtom("System.Windows.Forms.TreeViewEventHandler");
		public static StringAtom ClipboardTypeName = new StringAtom("System.Windows.Forms.Clipboard");
		public static StringAtom FileAccessTypeName = new StringAtom("System.IO.FileAccess");
		public static StringAtom UpDownClassName = new StringAtom("com.ms.wfc.ui.UpDown.UpDown");
		public static StringAtom VoidTypeName = new StringAtom("System.Void");
		public static StringAtom ItemBoundsPortionTypeName = new StringAtom("System.Windows.Forms.ItemBoundsPortion");
		public static StringAtom EditorAttributeTypeName = new StringAtom("System.ComponentModel.EditorAttribute");
		public static StringAtom ArrangeDirectionTypeName = new StringAtom("System.Windows.Forms.ArrangeDirection");
		public static StringAtom ItemDragEventHandlerTypeName = new StringAtom("System.Windows.Forms.ItemDragEventHandler");
		public static StringAtom RichTextBoxSelectionTypesTypeName = new StringAtom("System.Windows.Forms.RichTextBoxSelectionTypes");
		public static StringAtom DrawModeTypeName = new StringAtom("System.Windows.Forms.DrawMode");
		public static StringAtom MsdascNamespace = new StringAtom("MSDASC");
		public static StringAtom SearchDirectionEnumTypeName = new StringAtom("ADODB.SearchDirectionEnum");
		public static StringAtom EventHandlerTypeName = new StringAtom("System.EventHandler");
		public static StringAtom RichTextBoxStreamTypeName = new StringAtom("System.Windows.Forms.RichTextBoxStreamType");
		public static StringAtom D3dRMBoxTypeName = new StringAtom("DIRECTLib.D3dRMBox");
		public static StringAtom TabDrawModeTypeName = new StringAtom("System.Windows.Forms.TabDrawMode");
		public static StringAtom ColumnHeaderClassName = new StringAtom("com.ms.wfc.ui.ColumnHeader.ColumnHeader");
		public static StringAtom ApplicationTypeName = new StringAtom("System.Windows.Forms.Application");
		public static StringAtom FieldAttributeEnumTypeName = new StringAtom("ADODB.FieldAttributeEnum");
		public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
		public static StringAtom TickStyleTypeName = new StringAtom("System.Windows.Forms.TickStyle");
		/// <summary>
		/// This is the only plain identifier here that uses an underscore. The other atoms with
		/// underscores are COM, MSDASC or ADODB names.
		/// </summary>
		public static StringAtom EventSenderName = new StringAtom("event_sender");
		public static StringAtom FileModeTypeName = new StringAtom("System.IO.FileMode");
		public static StringAtom IOleDataFormatTypeName = new StringAtom("com.ms.wfc.ole32.IOleDataFormat");
		/// <summary>
		/// MSDASC names keep a leading underscore after the namespace dot, as in _COAUTHINFO,
		/// _COSERVERINFO, _COAUTHIDENTITY, _ULARGE_INTEGER and _RemotableHandle. MsdascNamespace
		/// holds the bare prefix.
		/// </summary>
		public static StringAtom CoauthInfoName = new StringAtom("MSDASC._COAUTHINFO");
		public static StringAtom CursorLocationEnumTypeName = new StringAtom("ADODB.CursorLocationEnum");
		public static StringAtom ButtonStateTypeName = new StringAtom("System.Windows.Forms.ButtonState");
		public static StringAtom StringBuilderTypeName = new StringAtom("System.Text.StringBuilder");
		public static StringAtom TreeViewCancelEventHandlerTypeName = new StringAtom("System.Windows.Forms.TreeViewCancelEventHandler");
		public static StringAtom EventStatusEnumTypeName = new StringAtom("ADODB.EventStatusEnum");
		public static StringAtom DSCapsTypeName = new StringAtom("DIRECTLib.DSCaps");
		/// <summary>
		/// The javax names are namespace-only atoms: jms, ejb and servlet. None of them includes a
		/// type.
		/// </summary>
		public static StringAtom JavaxEjbNamespace = new StringAtom("javax.ejb");
		public static StringAtom StatusBarPanelBorderStyleTypeName = new StringAtom("System.Windows.Forms.StatusBarPanelBorderStyle");
		public static StringAtom EventReasonEnumTypeName = new StringAtom("ADODB.EventReasonEnum");
		public static StringAtom HelpEventHandlerTypeName = new StringAtom("System.Windows.Forms.HelpEventHandler");
		public static StringAtom PersistFormatEnumTypeName = new StringAtom("ADODB.PersistFormatEnum");
		public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom CoServerInfoName = new StringAtom("MSDASC._COSERVERINFO");
		public static StringAtom D3dExecuteDataTypeName = new StringAtom("DIRECTLib.D3dExecuteData");
		public static StringAtom SchemaEnumTypeName = new StringAtom("ADODB.SchemaEnum");
		public static StringAtom ObjectStateEnumTypeName = new StringAtom("ADODB.ObjectStateEnum");
		public static StringAtom ArrayWithOffsetTypeName = new StringAtom("System.Runtime.InteropServices.ArrayWithOffset");
		public static StringAtom IOleDropTargetTypeName = new StringAtom("com.ms.wfc.ole32.IOleDropTarget");
		public static StringAtom DataDslNamespace = new StringAtom("com.ms.wfc.data.dsl");
		public static StringAtom SelectionRangeTypeName = new StringAtom("System.Windows.Forms.SelectionRange");
		public static StringAtom ColumnClickEventHandlerTypeName = new StringAtom("System.Windows.Forms.ColumnClickEventHandler");
		/// <summary>
		/// This is lower-case false held as text, the pair of TrueLiteral.
		/// </summary>
		public static StringAtom FalseLiteral = new StringAtom("false");
		/// <summary>
		/// This enum-member text ends in .System. FlatStyleName holds the bare property name
		/// instead.
		/// </summary>
		public static StringAtom FlatStyleSystem = new StringAtom("System.Windows.Forms.FlatStyle.System");
		public static StringAtom RegistryKeyTypeName = new StringAtom("Microsoft.Win32.RegistryKey");
		public static StringAtom RichTextBoxWordPunctuationsTypeName = new StringAtom("System.Windows.Forms.RichTextBoxWordPunctuations");
		public static StringAtom TargetInvocationExceptionTypeName = new StringAtom("System.Reflection.TargetInvocationException");
		public static StringAtom IAccessibleTypeName = new StringAtom("com.ms.com.IAccessible");
		public static StringAtom QueryContinueDragEventHandlerTypeName = new StringAtom("System.Windows.Forms.QueryContinueDragEventHandler");
		public static StringAtom DoubleTypeName = new StringAtom("System.Double");
		public static StringAtom DataSpaceTypeName = new StringAtom("com.ms.wfc.data.DataSpace");
		public static StringAtom JavaxServletNamespace = new StringAtom("javax.servlet");
		public static StringAtom DateTimeTypeName = new StringAtom("System.DateTime");
		public static StringAtom RegionTypeName = new StringAtom("System.Drawing.Region");
		public static StringAtom ArrangeStartingPositionTypeName = new StringAtom("System.Windows.Forms.ArrangeStartingPosition");
		public static StringAtom OperatingSystemTypeName = new StringAtom("System.OperatingSystem");
		public static StringAtom MathTypeName = new StringAtom("System.Math");
		public static StringAtom CharTypeName = new StringAtom("System.Char");
		public static StringAtom InputLanguageTypeName = new StringAtom("System.Windows.Forms.InputLanguage");
		public static StringAtom RichEditClassName = new StringAtom("com.ms.wfc.ui.RichEdit.RichEdit");
		public static StringAtom D3dPickRecordTypeName = new StringAtom("DIRECTLib.D3dPickRecord");
		public static StringAtom ConsoleTypeName = new StringAtom("System.Console");
		public static StringAtom D3dVectorTypeName = new StringAtom("DIRECTLib.D3dVector");
		public static StringAtom ThreadExceptionEventHandlerTypeName = new StringAtom("System.Threading.ThreadExceptionEventHandler");
		public static StringAtom GraphicsUnitTypeName = new StringAtom("System.Drawing.GraphicsUnit");
		public static StringAtom SpecialFolderTypeName = new StringAtom("System.Environment.SpecialFolder");
		/// <summary>
		/// This is the bare class word, distinct from ColumnHeaderClassName, which holds the full
		/// WFC class path with the doubled ending.
		/// </summary>
		public static StringAtom ColumnHeaderName = new StringAtom("ColumnHeader");
		public static StringAtom ThousandsSeparator = new StringAtom("ThousandsSeparator");
		public static StringAtom MonthCalendarClassName = new StringAtom("com.ms.wfc.ui.MonthCalendar.MonthCalendar");
		public static StringAtom CoAuthIdentityName = new StringAtom("MSDASC._COAUTHIDENTITY");
		public static StringAtom OpenFileDialogTypeName = new StringAtom("System.Windows.Forms.OpenFileDialog");
		/// <summary>
		/// This is the type-name member of the ColorDepth trio, the only one of the three whose
		/// text is a full namespace path to the type.
		/// </summary>
		public static StringAtom ColorDepthType = new StringAtom("System.Windows.Forms.ColorDepth");
		/// <summary>
		/// This is a lower-case plain word, like the true and false literals, with no namespace.
		/// </summary>
		public static StringAtom State = new StringAtom("state");
		public static StringAtom D3dRMVector4dTypeName = new StringAtom("DIRECTLib.D3dRMVector4d");
		public static StringAtom OleDbConnectionTypeName = new StringAtom("System.Data.OleDb.OleDbConnection");
		/// <summary>
		/// This prefix is stored in lower case, and any comparison against it must match that case.
		/// </summary>
		public static StringAtom StdoleNamespace = new StringAtom("stdole");
		public static StringAtom DataIPersistName = new StringAtom("com.ms.wfc.data.IPersist");
		public static StringAtom OleDbExceptionTypeName = new StringAtom("System.Data.OleDb.OleDbException");
		public static StringAtom ConnectDataTypeName = new StringAtom("System.Runtime.InteropServices.CONNECTDATA");
		public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");
		public static StringAtom ConnectPromptEnumTypeName = new StringAtom("ADODB.ConnectPromptEnum");
		public static StringAtom DateTimePickerFormatTypeName = new StringAtom("System.Windows.Forms.DateTimePickerFormat");
		public static StringAtom SaveFileDialogTypeName = new StringAtom("System.Windows.Forms.SaveFileDialog");
		public static StringAtom DSBufferDescTypeName = new StringAtom("DIRECTLib.DSBufferDesc");
		public static StringAtom RemotableHandleName = new StringAtom("MSDASC._RemotableHandle");
		public static StringAtom HatchBrushTypeName = new StringAtom("System.Drawing.Drawing2D.HatchBrush");
		public static StringAtom RebarClassName = new StringAtom("com.ms.wfc.ui.Rebar.Rebar");
		public static StringAtom FileAttributesTypeName = new StringAtom("System.IO.FileAttributes");
		public static StringAtom OrientationTypeName = new StringAtom("System.Windows.Forms.Orientation");
		public static StringAtom CaptionButtonTypeName = new StringAtom("System.Windows.Forms.CaptionButton");
		public static StringAtom LocalizableAttributeTypeName = new StringAtom("System.ComponentModel.LocalizableAttribute");
		/// <summary>
		/// This text is the parent of RdsDataNamespace and DataDslNamespace and the prefix of
		/// DataIPersistName, DataIMarshalName, DataULargeIntegerName and DataSpaceTypeName. Each of
		/// those nonetheless repeats the prefix in its own literal.
		/// </summary>
		public static StringAtom DataNamespace = new StringAtom("com.ms.wfc.data");
		public static StringAtom CommandTypeEnumTypeName = new StringAtom("ADODB.CommandTypeEnum");
		public static StringAtom ParameterDirectionEnumTypeName = new StringAtom("ADODB.ParameterDirectionEnum");
		public static StringAtom DSAParametersTypeName = new StringAtom("System.Security.Cryptography.DSAParameters");
		public static StringAtom DS3dListenerTypeName = new StringAtom("DIRECTLib.DS3dListener");
		public static StringAtom EditModeEnumTypeName = new StringAtom("ADODB.EditModeEnum");
		public static StringAtom FlatStyleName = new StringAtom("FlatStyle");
		public static StringAtom InterceptArrowKeys = new StringAtom("InterceptArrowKeys");
		public static StringAtom FilterGroupEnumTypeName = new StringAtom("ADODB.FilterGroupEnum");
		public static StringAtom ConnectModeEnumTypeName = new StringAtom("ADODB.ConnectModeEnum");
		public static StringAtom DDColorKeyTypeName = new StringAtom("DIRECTLib.DDColorKey");
		public static StringAtom ColorPaletteTypeName = new StringAtom("System.Drawing.Imaging.ColorPalette");
		public static StringAtom Border3DStyleTypeName = new StringAtom("System.Windows.Forms.Border3DStyle");
		/// <summary>
		/// MtxNamespace, DirectXNamespace and DxMediaNamespace are com.ms prefixes held without any
		/// type after them.
		/// </summary>
		public static StringAtom MtxNamespace = new StringAtom("com.ms.mtx");
		public static StringAtom TabAlignmentTypeName = new StringAtom("System.Windows.Forms.TabAlignment");
		public static StringAtom KeyPressEventHandlerTypeName = new StringAtom("System.Windows.Forms.KeyPressEventHandler");
		public static StringAtom ListViewClassName = new StringAtom("com.ms.wfc.ui.ListView.ListView");
		public static StringAtom DDCapsFxTypeName = new StringAtom("DIRECTLib.DDCapsFx");
		public static StringAtom DataULargeIntegerName = new StringAtom("com.ms.wfc.data._ULARGE_INTEGER");
		public static StringAtom BindOptsTypeName = new StringAtom("System.Runtime.InteropServices.BIND_OPTS");
		public static StringAtom ListViewAlignmentTypeName = new StringAtom("System.Windows.Forms.ListViewAlignment");
		public static StringAtom SelectionModeTypeName = new StringAtom("System.Windows.Forms.SelectionMode");
		public static StringAtom ExecuteOptionEnumTypeName = new StringAtom("ADODB.ExecuteOptionEnum");
		public static StringAtom BitmapTypeName = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom ScrollButtonTypeName = new StringAtom("System.Windows.Forms.ScrollButton");
		public static StringAtom ViewTypeName = new StringAtom("System.Windows.Forms.View");
		public static StringAtom DirectXNamespace = new StringAtom("com.ms.directX");
		public static StringAtom DPCapsTypeName = new StringAtom("DIRECTLib.DPCaps");
		public static StringAtom EditClassName = new StringAtom("com.ms.wfc.ui.Edit.Edit");
		public static StringAtom LabelEditEventHandlerTypeName = new StringAtom("System.Windows.Forms.LabelEditEventHandler");
		public static StringAtom ScrollEventHandlerTypeName = new StringAtom("System.Windows.Forms.ScrollEventHandler");
		public static StringAtom FillModeTypeName = new StringAtom("System.Drawing.Drawing2D.FillMode");
		public static StringAtom ButtonClassName = new StringAtom("com.ms.wfc.ui.Button.Button");
		public static StringAtom IndexOutOfRangeExceptionTypeName = new StringAtom("System.IndexOutOfRangeException");
		public static StringAtom PathTypeName = new StringAtom("System.IO.Path");
		public static StringAtom PenTypeName = new StringAtom("System.Drawing.Pen");
		/// <summary>
		/// This bare prefix is the start of every DIRECTLib full name in the table, though none of
		/// those atoms is built from this one.
		/// </summary>
		public static StringAtom DirectLibNamespace = new StringAtom("DIRECTLib");
		public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom MetafileTypeName = new StringAtom("System.Drawing.Imaging.Metafile");
		/// <summary>
		/// This holds a full DIRECTLib type name despite the missing TypeName suffix on the field.
		/// </summary>
		public static StringAtom DirectRect = new StringAtom("DIRECTLib.Rect");
		public static StringAtom RichTextBoxSelectionAttributeTypeName = new StringAtom("System.Windows.Forms.RichTextBoxSelectionAttribute");
		public static StringAtom RdsNamespace = new StringAtom("RDS");
		public static StringAtom GetRowsOptionEnumTypeName = new StringAtom("ADODB.GetRowsOptionEnum");
		public static StringAtom StatusBarPanelClickEventHandlerTypeName = new StringAtom("System.Windows.Forms.StatusBarPanelClickEventHandler");
		/// <summary>
		/// This sits under the ADODB prefix, not RDS, like AsyncThreadPriorityEnumTypeName. Its
		/// field name copies the upper-case text directly.
		/// </summary>
		public static StringAtom ADCPROP_UPDATECRITERIA_ENUMTypeName = new StringAtom("ADODB.ADCPROP_UPDATECRITERIA_ENUM");
		public static StringAtom TabBaseClassName = new StringAtom("com.ms.wfc.ui.TabBase.TabBase");
		public static StringAtom FormWindowStateTypeName = new StringAtom("System.Windows.Forms.FormWindowState");
		public static StringAtom SingleTypeName = new StringAtom("System.Single");
		public static StringAtom DSCursorsTypeName = new StringAtom("DIRECTLib.DSCursors");
		public static StringAtom ImageListTypeName = new StringAtom("System.Windows.Forms.ImageList");
		public static StringAtom BrowsableAttributeTypeName = new StringAtom("System.ComponentModel.BrowsableAttribute");
		public static StringAtom ComboBoxStyleTypeName = new StringAtom("System.Windows.Forms.ComboBoxStyle");
		public static StringAtom CancelEventHandlerTypeName = new StringAtom("System.ComponentModel.CancelEventHandler");
		public static StringAtom D3dFindDeviceResultTypeName = new StringAtom("DIRECTLib.D3dFindDeviceResult");
		public static StringAtom FormBorderStyleTypeName = new StringAtom("System.Windows.Forms.FormBorderStyle");
		/// <summary>
		/// New atoms can go anywhere in the class, since no initializer depends on another and
		/// order only fixes when each one is built.
		/// </summary>
		public static StringAtom FormStartPositionTypeName = new StringAtom("System.Windows.Forms.FormStartPosition");
	}
}
