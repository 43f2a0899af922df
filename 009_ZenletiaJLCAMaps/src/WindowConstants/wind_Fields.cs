/*
 * Holds a fixed table of StringAtom values, one per named entry, each built once from a string
 * literal and exposed as a public static field that other code reads by name. Each literal follows
 * one scheme: the root text "wind_Fields", a dot, then an upper-case name with underscores, such
 * as "wind_Fields.DCX_CACHE". The field name is usually a Pascal-case form of that upper-case
 * part. No method here reads or combines the fields; they are shared state set up during type
 * initialization and afterwards only read by the code that references them.
 */
namespace Zenletia.JLCA.Maps.WindowConstants
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// All 624 fields are static, so an instance of this class carries no data and every reader
    /// shares the same atom objects. The class declares no static constructor, so the runtime may
    /// run the field initializers at any point up to the first static field access. Touching any
    /// one field, for example DcxCache, runs all 624 initializers in the order they are written.
    /// The fields are not readonly, so an assignment from any code replaces that atom for every
    /// later reader.
    /// </summary>
    public class wind_Fields
    {

        #region Now define every constant in a similar way
        /// <summary>
        /// This is the one entry whose text has no dot and no suffix; every other literal begins
        /// with exactly this text followed by a dot. None of the other 623 literals is built from
        /// this field at run time; each is a separate constant string. Changing the root text
        /// therefore means editing the prefix inside each of those literals as well.
        /// </summary>
        public static StringAtom WindowFieldsRoot = new StringAtom("wind_Fields");
        /// <summary>
        /// Most field names come from the upper-case part by splitting it at underscores,
        /// capitalising the first letter of each piece, lower-casing the rest and joining the
        /// pieces. DACL_SECURITY_INFORMATION splits into Dacl, Security and Information, which
        /// gives DaclSecurityInformation. Only the literal is passed to the StringAtom constructor,
        /// so renaming a field leaves the atom's text unchanged, and editing a literal changes the
        /// text without touching the name.
        /// </summary>
        public static StringAtom DaclSecurityInformation = new StringAtom("wind_Fields.DACL_SECURITY_INFORMATION");
        /// <summary>
        /// These six entries have a single-letter middle piece, which stays as its own capitalised
        /// word. DATA_E_FORMATETC becomes Data, E, Formatetc, that is DataEFormatetc, and
        /// DATA_S_SAMEFORMATETC becomes DataSSameformatetc. Words that run together in the
        /// upper-case text also run together in the field name, which is why Sameformatetc has a
        /// single capital.
        /// </summary>
        public static StringAtom DataEFirst = new StringAtom("wind_Fields.DATA_E_FIRST");
        public static StringAtom DataEFormatetc = new StringAtom("wind_Fields.DATA_E_FORMATETC");
        public static StringAtom DataELast = new StringAtom("wind_Fields.DATA_E_LAST");
        public static StringAtom DataSFirst = new StringAtom("wind_Fields.DATA_S_FIRST");
        public static StringAtom DataSLast = new StringAtom("wind_Fields.DATA_S_LAST");
        public static StringAtom DataSSameformatetc = new StringAtom("wind_Fields.DATA_S_SAMEFORMATETC");
        /// <summary>
        /// Digits pass through unchanged, and a piece ends only at an underscore. DATABITS_16X
        /// becomes Databits plus 16x, with the trailing letter lower-cased because it belongs to
        /// the piece "16X". The six DATABITS entries differ only in that numeric suffix. A new
        /// width would be added as another line with the same prefix and matching digits in both
        /// the name and the literal.
        /// </summary>
        public static StringAtom Databits16 = new StringAtom("wind_Fields.DATABITS_16");
        public static StringAtom Databits16x = new StringAtom("wind_Fields.DATABITS_16X");
        public static StringAtom Databits5 = new StringAtom("wind_Fields.DATABITS_5");
        public static StringAtom Databits6 = new StringAtom("wind_Fields.DATABITS_6");
        public static StringAtom Databits7 = new StringAtom("wind_Fields.DATABITS_7");
        public static StringAtom Databits8 = new StringAtom("wind_Fields.DATABITS_8");
        /// <summary>
        /// There are three DATE_ entries. The longest, DATE_USE_ALT_CALENDAR, shows that each
        /// underscore starts a new capital, giving the four capitals of DateUseAltCalendar. No
        /// initializer here refers to another field, so this group can grow or shrink without
        /// editing any other line.
        /// </summary>
        public static StringAtom DateLongdate = new StringAtom("wind_Fields.DATE_LONGDATE");
        public static StringAtom DateShortdate = new StringAtom("wind_Fields.DATE_SHORTDATE");
        public static StringAtom DateUseAltCalendar = new StringAtom("wind_Fields.DATE_USE_ALT_CALENDAR");
        /// <summary>
        /// These six entries share the DBG_ prefix, and each extra piece adds one capital:
        /// DBG_EXCEPTION_NOT_HANDLED has four pieces and yields DbgExceptionNotHandled. The order
        /// of these lines sets the order in which their StringAtom constructors are called during
        /// type initialization.
        /// </summary>
        public static StringAtom DbgContinue = new StringAtom("wind_Fields.DBG_CONTINUE");
        public static StringAtom DbgControlBreak = new StringAtom("wind_Fields.DBG_CONTROL_BREAK");
        public static StringAtom DbgControlC = new StringAtom("wind_Fields.DBG_CONTROL_C");
        public static StringAtom DbgExceptionNotHandled = new StringAtom("wind_Fields.DBG_EXCEPTION_NOT_HANDLED");
        public static StringAtom DbgTerminateProcess = new StringAtom("wind_Fields.DBG_TERMINATE_PROCESS");
        public static StringAtom DbgTerminateThread = new StringAtom("wind_Fields.DBG_TERMINATE_THREAD");
        /// <summary>
        /// This group has 28 entries with the DC_ prefix, from DcActive to DcVersion. The list
        /// follows the text of the literals character by character, ranking an underscore ahead of
        /// letters. That is why the DC_ entries come before DCB_, DCBA_, DCE_, DCTT_ and DCX_. For
        /// example, DC_DATATYPE_PRODUCED gives DcDatatypeProduced.
        /// </summary>
        public static StringAtom DcActive = new StringAtom("wind_Fields.DC_ACTIVE");
        public static StringAtom DcBinadjust = new StringAtom("wind_Fields.DC_BINADJUST");
        public static StringAtom DcBinnames = new StringAtom("wind_Fields.DC_BINNAMES");
        public static StringAtom DcBins = new StringAtom("wind_Fields.DC_BINS");
        public static StringAtom DcCollate = new StringAtom("wind_Fields.DC_COLLATE");
        public static StringAtom DcCopies = new StringAtom("wind_Fields.DC_COPIES");
        public static StringAtom DcDatatypeProduced = new StringAtom("wind_Fields.DC_DATATYPE_PRODUCED");
        public static StringAtom DcDriver = new StringAtom("wind_Fields.DC_DRIVER");
        public static StringAtom DcDuplex = new StringAtom("wind_Fields.DC_DUPLEX");
        public static StringAtom DcEmfCompliant = new StringAtom("wind_Fields.DC_EMF_COMPLIANT");
        public static StringAtom DcEnumresolutions = new StringAtom("wind_Fields.DC_ENUMRESOLUTIONS");
        public static StringAtom DcExtra = new StringAtom("wind_Fields.DC_EXTRA");
        public static StringAtom DcFields = new StringAtom("wind_Fields.DC_FIELDS");
        public static StringAtom DcFiledependencies = new StringAtom("wind_Fields.DC_FILEDEPENDENCIES");
        public static StringAtom DcHasdefid = new StringAtom("wind_Fields.DC_HASDEFID");
        public static StringAtom DcIcon = new StringAtom("wind_Fields.DC_ICON");
        public static StringAtom DcInbutton = new StringAtom("wind_Fields.DC_INBUTTON");
        public static StringAtom DcMaxextent = new StringAtom("wind_Fields.DC_MAXEXTENT");
        public static StringAtom DcMinextent = new StringAtom("wind_Fields.DC_MINEXTENT");
        public static StringAtom DcOrientation = new StringAtom("wind_Fields.DC_ORIENTATION");
        public static StringAtom DcPapernames = new StringAtom("wind_Fields.DC_PAPERNAMES");
        public static StringAtom DcPapers = new StringAtom("wind_Fields.DC_PAPERS");
        public static StringAtom DcPapersize = new StringAtom("wind_Fields.DC_PAPERSIZE");
        public static StringAtom DcSize = new StringAtom("wind_Fields.DC_SIZE");
        public static StringAtom DcSmallcap = new StringAtom("wind_Fields.DC_SMALLCAP");
        public static StringAtom DcText = new StringAtom("wind_Fields.DC_TEXT");
        public static StringAtom DcTruetype = new StringAtom("wind_Fields.DC_TRUETYPE");
        public static StringAtom DcVersion = new StringAtom("wind_Fields.DC_VERSION");
        /// <summary>
        /// These six DCB_ entries share the field prefix Dcb, one letter longer than the Dc of the
        /// group above. A search for the name fragment "Dc" matches both groups. Searching for the
        /// literal text "DCB_" finds only this group, because its underscore sits right after the
        /// B.
        /// </summary>
        public static StringAtom DcbAccumulate = new StringAtom("wind_Fields.DCB_ACCUMULATE");
        public static StringAtom DcbDirty = new StringAtom("wind_Fields.DCB_DIRTY");
        public static StringAtom DcbDisable = new StringAtom("wind_Fields.DCB_DISABLE");
        public static StringAtom DcbEnable = new StringAtom("wind_Fields.DCB_ENABLE");
        public static StringAtom DcbReset = new StringAtom("wind_Fields.DCB_RESET");
        public static StringAtom DcbSet = new StringAtom("wind_Fields.DCB_SET");
        /// <summary>
        /// These eight DCBA_ entries form a grid: FACEDOWN and FACEUP, each paired with CENTER,
        /// LEFT, NONE and RIGHT, gives 2 × 4 = 8. Each combined word such as FACEDOWNCENTER is a
        /// single piece, so it becomes Facedowncenter with one capital, giving DcbaFacedowncenter.
        /// </summary>
        public static StringAtom DcbaFacedowncenter = new StringAtom("wind_Fields.DCBA_FACEDOWNCENTER");
        public static StringAtom DcbaFacedownleft = new StringAtom("wind_Fields.DCBA_FACEDOWNLEFT");
        public static StringAtom DcbaFacedownnone = new StringAtom("wind_Fields.DCBA_FACEDOWNNONE");
        public static StringAtom DcbaFacedownright = new StringAtom("wind_Fields.DCBA_FACEDOWNRIGHT");
        public static StringAtom DcbaFaceupcenter = new StringAtom("wind_Fields.DCBA_FACEUPCENTER");
        public static StringAtom DcbaFaceupleft = new StringAtom("wind_Fields.DCBA_FACEUPLEFT");
        public static StringAtom DcbaFaceupnone = new StringAtom("wind_Fields.DCBA_FACEUPNONE");
        public static StringAtom DcbaFaceupright = new StringAtom("wind_Fields.DCBA_FACEUPRIGHT");
        /// <summary>
        /// This entry stands alone. Its literal has four pieces after the prefix word:
        /// DCE_C_ERROR_STRING_LEN gives DceCErrorStringLen. The lone C is its own piece, so it
        /// stays upper case right before Error.
        /// </summary>
        public static StringAtom DceCErrorStringLen = new StringAtom("wind_Fields.DCE_C_ERROR_STRING_LEN");
        /// <summary>
        /// These four entries have literals that all begin with "wind_Fields.DCTT_".
        /// DCTT_DOWNLOAD_OUTLINE has two pieces after that prefix, Download and Outline, so its
        /// field name carries two capitals after the prefix part.
        /// </summary>
        public static StringAtom DctTBitmap = new StringAtom("wind_Fields.DCTT_BITMAP");
        public static StringAtom DctTDownload = new StringAtom("wind_Fields.DCTT_DOWNLOAD");
        public static StringAtom DctTDownloadOutline = new StringAtom("wind_Fields.DCTT_DOWNLOAD_OUTLINE");
        public static StringAtom DcttSubdev = new StringAtom("wind_Fields.DCTT_SUBDEV");
        /// <summary>
        /// There are twelve DCX_ entries. DCX_LOCKWINDOWUPDATE and DCX_NORESETATTRS are single
        /// pieces after the prefix, so DcxLockwindowupdate and DcxNoresetattrs have no inner
        /// capitals. The naming places a capital only where the literal has an underscore, whatever
        /// words the letters seem to spell.
        /// </summary>
        public static StringAtom DcxCache = new StringAtom("wind_Fields.DCX_CACHE");
        public static StringAtom DcxClipchildren = new StringAtom("wind_Fields.DCX_CLIPCHILDREN");
        public static StringAtom DcxClipsiblings = new StringAtom("wind_Fields.DCX_CLIPSIBLINGS");
        public static StringAtom DcxExcludergn = new StringAtom("wind_Fields.DCX_EXCLUDERGN");
        public static StringAtom DcxExcludeupdate = new StringAtom("wind_Fields.DCX_EXCLUDEUPDATE");
        public static StringAtom DcxIntersectrgn = new StringAtom("wind_Fields.DCX_INTERSECTRGN");
        public static StringAtom DcxIntersectupdate = new StringAtom("wind_Fields.DCX_INTERSECTUPDATE");
        public static StringAtom DcxLockwindowupdate = new StringAtom("wind_Fields.DCX_LOCKWINDOWUPDATE");
        public static StringAtom DcxNoresetattrs = new StringAtom("wind_Fields.DCX_NORESETATTRS");
        public static StringAtom DcxParentclip = new StringAtom("wind_Fields.DCX_PARENTCLIP");
        public static StringAtom DcxValidate = new StringAtom("wind_Fields.DCX_VALIDATE");
        public static StringAtom DcxWindow = new StringAtom("wind_Fields.DCX_WINDOW");
        /// <summary>
        /// These five DD_ entries each have a single run-together piece after the prefix:
        /// DD_DEFSCROLLINTERVAL gives DdDefscrollinterval. Because an underscore ranks ahead of
        /// letters, DD_ sorts before DDD_, DDE_ and DDL_. Those groups follow in that order.
        /// </summary>
        public static StringAtom DdDefdragdelay = new StringAtom("wind_Fields.DD_DEFDRAGDELAY");
        public static StringAtom DdDefdragmindist = new StringAtom("wind_Fields.DD_DEFDRAGMINDIST");
        public static StringAtom DdDefscrolldelay = new StringAtom("wind_Fields.DD_DEFSCROLLDELAY");
        public static StringAtom DdDefscrollinset = new StringAtom("wind_Fields.DD_DEFSCROLLINSET");
        public static StringAtom DdDefscrollinterval = new StringAtom("wind_Fields.DD_DEFSCROLLINTERVAL");
        /// <summary>
        /// There are four DDD_ entries. DDD_EXACT_MATCH_ON_REMOVE has four pieces after the prefix
        /// and therefore four capitals after Ddd: DddExactMatchOnRemove. The doubled and tripled D
        /// of the literal prefixes become Dd and Ddd in the names, which keeps these groups apart.
        /// </summary>
        public static StringAtom DddExactMatchOnRemove = new StringAtom("wind_Fields.DDD_EXACT_MATCH_ON_REMOVE");
        public static StringAtom DddNoBroadcastSystem = new StringAtom("wind_Fields.DDD_NO_BROADCAST_SYSTEM");
        public static StringAtom DddRawTargetPath = new StringAtom("wind_Fields.DDD_RAW_TARGET_PATH");
        public static StringAtom DddRemoveDefinition = new StringAtom("wind_Fields.DDD_REMOVE_DEFINITION");
        /// <summary>
        /// All twelve DDE_ entries have a second piece that begins with F and contains no further
        /// underscore. Only that leading F is capitalised, so DDE_FACKREQ gives DdeFackreq and
        /// DDE_FNOTPROCESSED gives DdeFnotprocessed.
        /// </summary>
        public static StringAtom DdeFack = new StringAtom("wind_Fields.DDE_FACK");
        public static StringAtom DdeFackreq = new StringAtom("wind_Fields.DDE_FACKREQ");
        public static StringAtom DdeFackreserved = new StringAtom("wind_Fields.DDE_FACKRESERVED");
        public static StringAtom DdeFadvreserved = new StringAtom("wind_Fields.DDE_FADVRESERVED");
        public static StringAtom DdeFappstatus = new StringAtom("wind_Fields.DDE_FAPPSTATUS");
        public static StringAtom DdeFbusy = new StringAtom("wind_Fields.DDE_FBUSY");
        public static StringAtom DdeFdatreserved = new StringAtom("wind_Fields.DDE_FDATRESERVED");
        public static StringAtom DdeFdeferupd = new StringAtom("wind_Fields.DDE_FDEFERUPD");
        public static StringAtom DdeFnotprocessed = new StringAtom("wind_Fields.DDE_FNOTPROCESSED");
        public static StringAtom DdeFpokreserved = new StringAtom("wind_Fields.DDE_FPOKRESERVED");
        public static StringAtom DdeFrelease = new StringAtom("wind_Fields.DDE_FRELEASE");
        public static StringAtom DdeFrequested = new StringAtom("wind_Fields.DDE_FREQUESTED");
        /// <summary>
        /// These nine DDL_ entries each have a single word after the prefix: DDL_READWRITE gives
        /// DdlReadwrite. DDL_READONLY comes before it because the two texts first differ at O
        /// against W.
        /// </summary>
        public static StringAtom DdlArchive = new StringAtom("wind_Fields.DDL_ARCHIVE");
        public static StringAtom DdlDirectory = new StringAtom("wind_Fields.DDL_DIRECTORY");
        public static StringAtom DdlDrives = new StringAtom("wind_Fields.DDL_DRIVES");
        public static StringAtom DdlExclusive = new StringAtom("wind_Fields.DDL_EXCLUSIVE");
        public static StringAtom DdlHidden = new StringAtom("wind_Fields.DDL_HIDDEN");
        public static StringAtom DdlPostmsgs = new StringAtom("wind_Fields.DDL_POSTMSGS");
        public static StringAtom DdlReadonly = new StringAtom("wind_Fields.DDL_READONLY");
        public static StringAtom DdlReadwrite = new StringAtom("wind_Fields.DDL_READWRITE");
        public static StringAtom DdlSystem = new StringAtom("wind_Fields.DDL_SYSTEM");
        /// <summary>
        /// These two DEBUG_ entries differ in length. DEBUG_ONLY_THIS_PROCESS becomes
        /// DebugOnlyThisProcess with four capitals, while DEBUG_PROCESS becomes DebugProcess.
        /// </summary>
        public static StringAtom DebugOnlyThisProcess = new StringAtom("wind_Fields.DEBUG_ONLY_THIS_PROCESS");
        public static StringAtom DebugProcess = new StringAtom("wind_Fields.DEBUG_PROCESS");
        /// <summary>
        /// From here to the DESKTOP_ group, most entries are one-off names rather than families:
        /// DECIMAL_NEG, DEF_PRIORITY and five DEFAULT_ entries. DEF_PRIORITY sits before
        /// DEFAULT_CHARSET because the underscore after DEF ranks ahead of the letter A.
        /// </summary>
        public static StringAtom DecimalNeg = new StringAtom("wind_Fields.DECIMAL_NEG");
        public static StringAtom DefPriority = new StringAtom("wind_Fields.DEF_PRIORITY");
        public static StringAtom DefaultCharset = new StringAtom("wind_Fields.DEFAULT_CHARSET");
        public static StringAtom DefaultGuiFont = new StringAtom("wind_Fields.DEFAULT_GUI_FONT");
        public static StringAtom DefaultPalette = new StringAtom("wind_Fields.DEFAULT_PALETTE");
        public static StringAtom DefaultPitch = new StringAtom("wind_Fields.DEFAULT_PITCH");
        public static StringAtom DefaultQuality = new StringAtom("wind_Fields.DEFAULT_QUALITY");
        /// <summary>
        /// DELETE and DEREGISTERED contain no underscore after the root dot. Each therefore becomes
        /// a single capitalised word, Delete and Deregistered, with no prefix part.
        /// </summary>
        public static StringAtom Delete = new StringAtom("wind_Fields.DELETE");
        public static StringAtom Deregistered = new StringAtom("wind_Fields.DEREGISTERED");
        /// <summary>
        /// There are nine DESKTOP_ entries, followed by DESKTOPHORZRES and DESKTOPVERTRES, which
        /// have no underscore after DESKTOP. So DESKTOP_CREATEMENU gives DesktopCreatemenu with two
        /// capitals, while DESKTOPHORZRES gives Desktophorzres with one.
        /// </summary>
        public static StringAtom DesktopCreatemenu = new StringAtom("wind_Fields.DESKTOP_CREATEMENU");
        public static StringAtom DesktopCreatewindow = new StringAtom("wind_Fields.DESKTOP_CREATEWINDOW");
        public static StringAtom DesktopEnumerate = new StringAtom("wind_Fields.DESKTOP_ENUMERATE");
        public static StringAtom DesktopHookcontrol = new StringAtom("wind_Fields.DESKTOP_HOOKCONTROL");
        public static StringAtom DesktopJournalplayback = new StringAtom("wind_Fields.DESKTOP_JOURNALPLAYBACK");
        public static StringAtom DesktopJournalrecord = new StringAtom("wind_Fields.DESKTOP_JOURNALRECORD");
        public static StringAtom DesktopReadobjects = new StringAtom("wind_Fields.DESKTOP_READOBJECTS");
        public static StringAtom DesktopSwitchdesktop = new StringAtom("wind_Fields.DESKTOP_SWITCHDESKTOP");
        public static StringAtom DesktopWriteobjects = new StringAtom("wind_Fields.DESKTOP_WRITEOBJECTS");
        public static StringAtom Desktophorzres = new StringAtom("wind_Fields.DESKTOPHORZRES");
        public static StringAtom Desktopvertres = new StringAtom("wind_Fields.DESKTOPVERTRES");
        /// <summary>
        /// This run holds one-off names. DEVICE_DEFAULT_FONT and DEVICE_FONTTYPE come before
        /// DEVICEDATA, matching the underscore-first ordering. They become DeviceDefaultFont,
        /// DeviceFonttype and Devicedata, one capital per piece.
        /// </summary>
        public static StringAtom DetachedProcess = new StringAtom("wind_Fields.DETACHED_PROCESS");
        public static StringAtom DeviceDefaultFont = new StringAtom("wind_Fields.DEVICE_DEFAULT_FONT");
        public static StringAtom DeviceFonttype = new StringAtom("wind_Fields.DEVICE_FONTTYPE");
        public static StringAtom Devicedata = new StringAtom("wind_Fields.DEVICEDATA");
        /// <summary>
        /// DF_ALLOWOTHERACCOUNTHOOK is a single long piece after DF_, so it becomes
        /// DfAllowotheraccounthook. DF_ sorts ahead of the DFC_ entries that follow because of the
        /// underscore after DF.
        /// </summary>
        public static StringAtom DfAllowotheraccounthook = new StringAtom("wind_Fields.DF_ALLOWOTHERACCOUNTHOOK");
        /// <summary>
        /// There are four DFC_ entries, then 28 DFCS_ entries. The literal prefixes differ by the
        /// S, and so do the field prefixes Dfc and Dfcs. The DFCS_ entries run through BUTTON,
        /// CAPTION, MENU and SCROLL names, with words such as CHECKED, FLAT and PUSHED placed
        /// between them by spelling.
        /// </summary>
        public static StringAtom DfcButton = new StringAtom("wind_Fields.DFC_BUTTON");
        public static StringAtom DfcCaption = new StringAtom("wind_Fields.DFC_CAPTION");
        public static StringAtom DfcMenu = new StringAtom("wind_Fields.DFC_MENU");
        public static StringAtom DfcScroll = new StringAtom("wind_Fields.DFC_SCROLL");
        /// <summary>
        /// DFCS_BUTTON3STATE shows a digit inside a piece: it becomes DfcsButton3state, with the
        /// letters after the 3 lower-cased because they share the piece. It comes before
        /// DFCS_BUTTONCHECK because the digit 3 ranks ahead of the letter C.
        /// </summary>
        public static StringAtom DfcsAdjustrect = new StringAtom("wind_Fields.DFCS_ADJUSTRECT");
        public static StringAtom DfcsButton3state = new StringAtom("wind_Fields.DFCS_BUTTON3STATE");
        public static StringAtom DfcsButtoncheck = new StringAtom("wind_Fields.DFCS_BUTTONCHECK");
        public static StringAtom DfcsButtonpush = new StringAtom("wind_Fields.DFCS_BUTTONPUSH");
        public static StringAtom DfcsButtonradio = new StringAtom("wind_Fields.DFCS_BUTTONRADIO");
        public static StringAtom DfcsButtonradioimage = new StringAtom("wind_Fields.DFCS_BUTTONRADIOIMAGE");
        public static StringAtom DfcsButtonradiomask = new StringAtom("wind_Fields.DFCS_BUTTONRADIOMASK");
        public static StringAtom DfcsCaptionclose = new StringAtom("wind_Fields.DFCS_CAPTIONCLOSE");
        public static StringAtom DfcsCaptionhelp = new StringAtom("wind_Fields.DFCS_CAPTIONHELP");
        public static StringAtom DfcsCaptionmax = new StringAtom("wind_Fields.DFCS_CAPTIONMAX");
        public static StringAtom DfcsCaptionmin = new StringAtom("wind_Fields.DFCS_CAPTIONMIN");
        public static StringAtom DfcsCaptionrestore = new StringAtom("wind_Fields.DFCS_CAPTIONRESTORE");
        public static StringAtom DfcsChecked = new StringAtom("wind_Fields.DFCS_CHECKED");
        public static StringAtom DfcsFlat = new StringAtom("wind_Fields.DFCS_FLAT");
        public static StringAtom DfcsInactive = new StringAtom("wind_Fields.DFCS_INACTIVE");
        public static StringAtom DfcsMenuarrow = new StringAtom("wind_Fields.DFCS_MENUARROW");
        public static StringAtom DfcsMenuarrowright = new StringAtom("wind_Fields.DFCS_MENUARROWRIGHT");
        public static StringAtom DfcsMenubullet = new StringAtom("wind_Fields.DFCS_MENUBULLET");
        public static StringAtom DfcsMenucheck = new StringAtom("wind_Fields.DFCS_MENUCHECK");
        public static StringAtom DfcsMono = new StringAtom("wind_Fields.DFCS_MONO");
        public static StringAtom DfcsPushed = new StringAtom("wind_Fields.DFCS_PUSHED");
        public static StringAtom DfcsScrollcombobox = new StringAtom("wind_Fields.DFCS_SCROLLCOMBOBOX");
        public static StringAtom DfcsScrolldown = new StringAtom("wind_Fields.DFCS_SCROLLDOWN");
        public static StringAtom DfcsScrollleft = new StringAtom("wind_Fields.DFCS_SCROLLLEFT");
        public static StringAtom DfcsScrollright = new StringAtom("wind_Fields.DFCS_SCROLLRIGHT");
        public static StringAtom DfcsScrollsizegrip = new StringAtom("wind_Fields.DFCS_SCROLLSIZEGRIP");
        public static StringAtom DfcsScrollsizegripright = new StringAtom("wind_Fields.DFCS_SCROLLSIZEGRIPRIGHT");
        public static StringAtom DfcsScrollup = new StringAtom("wind_Fields.DFCS_SCROLLUP");
        /// <summary>
        /// There are eight DI_ entries. DI_READ_SPOOL_JOB has three pieces after the prefix and
        /// gives DiReadSpoolJob. The DI_ entries sort ahead of DIALOPTION_ because of the
        /// underscore after DI.
        /// </summary>
        public static StringAtom DiAppbanding = new StringAtom("wind_Fields.DI_APPBANDING");
        public static StringAtom DiChannel = new StringAtom("wind_Fields.DI_CHANNEL");
        public static StringAtom DiCompat = new StringAtom("wind_Fields.DI_COMPAT");
        public static StringAtom DiDefaultsize = new StringAtom("wind_Fields.DI_DEFAULTSIZE");
        public static StringAtom DiImage = new StringAtom("wind_Fields.DI_IMAGE");
        public static StringAtom DiMask = new StringAtom("wind_Fields.DI_MASK");
        public static StringAtom DiNormal = new StringAtom("wind_Fields.DI_NORMAL");
        public static StringAtom DiReadSpoolJob = new StringAtom("wind_Fields.DI_READ_SPOOL_JOB");
        /// <summary>
        /// This run has three DIALOPTION_ entries, two DIB_ entries and the one-off DIFFERENCE.
        /// DIB_PAL_COLORS gives DibPalColors, and DIFFERENCE, having no underscore, becomes
        /// Difference.
        /// </summary>
        public static StringAtom DialoptionBilling = new StringAtom("wind_Fields.DIALOPTION_BILLING");
        public static StringAtom DialoptionDialtone = new StringAtom("wind_Fields.DIALOPTION_DIALTONE");
        public static StringAtom DialoptionQuiet = new StringAtom("wind_Fields.DIALOPTION_QUIET");
        public static StringAtom DibPalColors = new StringAtom("wind_Fields.DIB_PAL_COLORS");
        public static StringAtom DibRgbColors = new StringAtom("wind_Fields.DIB_RGB_COLORS");
        public static StringAtom Difference = new StringAtom("wind_Fields.DIFFERENCE");
        /// <summary>
        /// These four DIGSIG_ entries carry the single-letter piece E, so DIGSIG_E_CRYPTO becomes
        /// DigsigECrypto. The E keeps its capital next to the following word.
        /// </summary>
        public static StringAtom DigsigECrypto = new StringAtom("wind_Fields.DIGSIG_E_CRYPTO");
        public static StringAtom DigsigEDecode = new StringAtom("wind_Fields.DIGSIG_E_DECODE");
        public static StringAtom DigsigEEncode = new StringAtom("wind_Fields.DIGSIG_E_ENCODE");
        public static StringAtom DigsigEExtensibility = new StringAtom("wind_Fields.DIGSIG_E_EXTENSIBILITY");
        /// <summary>
        /// This run has two DISC_ entries, then seven DISP_CHANGE_ entries. DISP_CHANGE_BADFLAGS
        /// splits into Disp, Change and Badflags, giving DispChangeBadflags. DISP_CHANGE_ sorts
        /// before DISP_E_ because C ranks ahead of E.
        /// </summary>
        public static StringAtom DiscNoForce = new StringAtom("wind_Fields.DISC_NO_FORCE");
        public static StringAtom DiscUpdateProfile = new StringAtom("wind_Fields.DISC_UPDATE_PROFILE");
        public static StringAtom DispChangeBadflags = new StringAtom("wind_Fields.DISP_CHANGE_BADFLAGS");
        public static StringAtom DispChangeBadmode = new StringAtom("wind_Fields.DISP_CHANGE_BADMODE");
        public static StringAtom DispChangeBadparam = new StringAtom("wind_Fields.DISP_CHANGE_BADPARAM");
        public static StringAtom DispChangeFailed = new StringAtom("wind_Fields.DISP_CHANGE_FAILED");
        public static StringAtom DispChangeNotupdated = new StringAtom("wind_Fields.DISP_CHANGE_NOTUPDATED");
        public static StringAtom DispChangeRestart = new StringAtom("wind_Fields.DISP_CHANGE_RESTART");
        public static StringAtom DispChangeSuccessful = new StringAtom("wind_Fields.DISP_CHANGE_SUCCESSFUL");
        /// <summary>
        /// These sixteen DISP_E_ entries run alphabetically by their last piece, from ARRAYISLOCKED
        /// to UNKNOWNNAME. The E piece stays capital before the next word: DISP_E_BADPARAMCOUNT
        /// gives DispEBadparamcount.
        /// </summary>
        public static StringAtom DispEArrayislocked = new StringAtom("wind_Fields.DISP_E_ARRAYISLOCKED");
        public static StringAtom DispEBadcallee = new StringAtom("wind_Fields.DISP_E_BADCALLEE");
        public static StringAtom DispEBadindex = new StringAtom("wind_Fields.DISP_E_BADINDEX");
        public static StringAtom DispEBadparamcount = new StringAtom("wind_Fields.DISP_E_BADPARAMCOUNT");
        public static StringAtom DispEBadvartype = new StringAtom("wind_Fields.DISP_E_BADVARTYPE");
        public static StringAtom DispEException = new StringAtom("wind_Fields.DISP_E_EXCEPTION");
        public static StringAtom DispEMembernotfound = new StringAtom("wind_Fields.DISP_E_MEMBERNOTFOUND");
        public static StringAtom DispENonamedargs = new StringAtom("wind_Fields.DISP_E_NONAMEDARGS");
        public static StringAtom DispENotacollection = new StringAtom("wind_Fields.DISP_E_NOTACOLLECTION");
        public static StringAtom DispEOverflow = new StringAtom("wind_Fields.DISP_E_OVERFLOW");
        public static StringAtom DispEParamnotfound = new StringAtom("wind_Fields.DISP_E_PARAMNOTFOUND");
        public static StringAtom DispEParamnotoptional = new StringAtom("wind_Fields.DISP_E_PARAMNOTOPTIONAL");
        public static StringAtom DispETypemismatch = new StringAtom("wind_Fields.DISP_E_TYPEMISMATCH");
        public static StringAtom DispEUnknowninterface = new StringAtom("wind_Fields.DISP_E_UNKNOWNINTERFACE");
        public static StringAtom DispEUnknownlcid = new StringAtom("wind_Fields.DISP_E_UNKNOWNLCID");
        public static StringAtom DispEUnknownname = new StringAtom("wind_Fields.DISP_E_UNKNOWNNAME");
        /// <summary>
        /// This run has four DISPATCH_ entries and seven DISPID_ entries. Both literal prefixes
        /// start with DISP and then differ, A before I. So DISPATCH_METHOD gives DispatchMethod and
        /// DISPID_VALUE gives DispidValue, each with one inner capital.
        /// </summary>
        public static StringAtom DispatchMethod = new StringAtom("wind_Fields.DISPATCH_METHOD");
        public static StringAtom DispatchPropertyget = new StringAtom("wind_Fields.DISPATCH_PROPERTYGET");
        public static StringAtom DispatchPropertyput = new StringAtom("wind_Fields.DISPATCH_PROPERTYPUT");
        public static StringAtom DispatchPropertyputref = new StringAtom("wind_Fields.DISPATCH_PROPERTYPUTREF");
        public static StringAtom DispidCollect = new StringAtom("wind_Fields.DISPID_COLLECT");
        public static StringAtom DispidDestructor = new StringAtom("wind_Fields.DISPID_DESTRUCTOR");
        public static StringAtom DispidEvaluate = new StringAtom("wind_Fields.DISPID_EVALUATE");
        public static StringAtom DispidNewenum = new StringAtom("wind_Fields.DISPID_NEWENUM");
        public static StringAtom DispidPropertyput = new StringAtom("wind_Fields.DISPID_PROPERTYPUT");
        public static StringAtom DispidUnknown = new StringAtom("wind_Fields.DISPID_UNKNOWN");
        public static StringAtom DispidValue = new StringAtom("wind_Fields.DISPID_VALUE");
        /// <summary>
        /// DKGRAY_BRUSH stands alone, followed by eight DL_ entries. DL_BEGINDRAG gives DlBegindrag
        /// and DL_MOVECURSOR gives DlMovecursor; each has a single piece after the prefix.
        /// </summary>
        public static StringAtom DkgrayBrush = new StringAtom("wind_Fields.DKGRAY_BRUSH");
        public static StringAtom DlBegindrag = new StringAtom("wind_Fields.DL_BEGINDRAG");
        public static StringAtom DlCanceldrag = new StringAtom("wind_Fields.DL_CANCELDRAG");
        public static StringAtom DlCopycursor = new StringAtom("wind_Fields.DL_COPYCURSOR");
        public static StringAtom DlCursorset = new StringAtom("wind_Fields.DL_CURSORSET");
        public static StringAtom DlDragging = new StringAtom("wind_Fields.DL_DRAGGING");
        public static StringAtom DlDropped = new StringAtom("wind_Fields.DL_DROPPED");
        public static StringAtom DlMovecursor = new StringAtom("wind_Fields.DL_MOVECURSOR");
        public static StringAtom DlStopcursor = new StringAtom("wind_Fields.DL_STOPCURSOR");
        /// <summary>
        /// There are eleven DLGC_ entries, among them five that begin with WANT and sort among
        /// themselves by the letters that follow. DLGC_WANTALLKEYS gives DlgcWantallkeys.
        /// </summary>
        public static StringAtom DlgcButton = new StringAtom("wind_Fields.DLGC_BUTTON");
        public static StringAtom DlgcDefpushbutton = new StringAtom("wind_Fields.DLGC_DEFPUSHBUTTON");
        public static StringAtom DlgcHassetsel = new StringAtom("wind_Fields.DLGC_HASSETSEL");
        public static StringAtom DlgcRadiobutton = new StringAtom("wind_Fields.DLGC_RADIOBUTTON");
        public static StringAtom DlgcStatic = new StringAtom("wind_Fields.DLGC_STATIC");
        public static StringAtom DlgcUndefpushbutton = new StringAtom("wind_Fields.DLGC_UNDEFPUSHBUTTON");
        public static StringAtom DlgcWantallkeys = new StringAtom("wind_Fields.DLGC_WANTALLKEYS");
        public static StringAtom DlgcWantarrows = new StringAtom("wind_Fields.DLGC_WANTARROWS");
        public static StringAtom DlgcWantchars = new StringAtom("wind_Fields.DLGC_WANTCHARS");
        public static StringAtom DlgcWantmessage = new StringAtom("wind_Fields.DLGC_WANTMESSAGE");
        public static StringAtom DlgcWanttab = new StringAtom("wind_Fields.DLGC_WANTTAB");
        public static StringAtom DlgwindowExtra = new StringAtom("wind_Fields.DLGWINDOWEXTRA");
        /// <summary>
        /// These four DLL_ entries each have two pieces after the prefix: DLL_PROCESS_ATTACH gives
        /// DllProcessAttach and DLL_THREAD_DETACH gives DllThreadDetach.
        /// </summary>
        public static StringAtom DllProcessAttach = new StringAtom("wind_Fields.DLL_PROCESS_ATTACH");
        public static StringAtom DllProcessDetach = new StringAtom("wind_Fields.DLL_PROCESS_DETACH");
        public static StringAtom DllThreadAttach = new StringAtom("wind_Fields.DLL_THREAD_ATTACH");
        public static StringAtom DllThreadDetach = new StringAtom("wind_Fields.DLL_THREAD_DETACH");
        public static StringAtom DmBitsperpel = new StringAtom("wind_Fields.DM_BITSPERPEL");
        public static StringAtom DmCollate = new StringAtom("wind_Fields.DM_COLLATE");
        public static StringAtom DmColor = new StringAtom("wind_Fields.DM_COLOR");
        public static StringAtom DmCopies = new StringAtom("wind_Fields.DM_COPIES");
        public static StringAtom DmCopy = new StringAtom("wind_Fields.DM_COPY");
        public static StringAtom DmDefaultsource = new StringAtom("wind_Fields.DM_DEFAULTSOURCE");
        public static StringAtom DmDisplayflags = new StringAtom("wind_Fields.DM_DISPLAYFLAGS");
        public static StringAtom DmDisplayfrequency = new StringAtom("wind_Fields.DM_DISPLAYFREQUENCY");
        public static StringAtom DmDithertype = new StringAtom("wind_Fields.DM_DITHERTYPE");
        public static StringAtom DmDuplex = new StringAtom("wind_Fields.DM_DUPLEX");
        public static StringAtom DmFormname = new StringAtom("wind_Fields.DM_FORMNAME");
        public static StringAtom DmGetdefid = new StringAtom("wind_Fields.DM_GETDEFID");
        public static StringAtom DmIccmanufacturer = new StringAtom("wind_Fields.DM_ICCMANUFACTURER");
        public static StringAtom DmIccmodel = new StringAtom("wind_Fields.DM_ICCMODEL");
        public static StringAtom DmIcmintent = new StringAtom("wind_Fields.DM_ICMINTENT");
        public static StringAtom DmIcmmethod = new StringAtom("wind_Fields.DM_ICMMETHOD");
        public static StringAtom DmInBuffer = new StringAtom("wind_Fields.DM_IN_BUFFER");
        public static StringAtom DmInPrompt = new StringAtom("wind_Fields.DM_IN_PROMPT");
        public static StringAtom DmLogpixels = new StringAtom("wind_Fields.DM_LOGPIXELS");
        public static StringAtom DmMediatype = new StringAtom("wind_Fields.DM_MEDIATYPE");
        public static StringAtom DmModify = new StringAtom("wind_Fields.DM_MODIFY");
        public static StringAtom DmOrientation = new StringAtom("wind_Fields.DM_ORIENTATION");
        public static StringAtom DmOutBuffer = new StringAtom("wind_Fields.DM_OUT_BUFFER");
        public static StringAtom DmOutDefault = new StringAtom("wind_Fields.DM_OUT_DEFAULT");
        public static StringAtom DmPanningheight = new StringAtom("wind_Fields.DM_PANNINGHEIGHT");
        public static StringAtom DmPanningwidth = new StringAtom("wind_Fields.DM_PANNINGWIDTH");
        public static StringAtom DmPaperlength = new StringAtom("wind_Fields.DM_PAPERLENGTH");
        public static StringAtom DmPapersize = new StringAtom("wind_Fields.DM_PAPERSIZE");
        public static StringAtom DmPaperwidth = new StringAtom("wind_Fields.DM_PAPERWIDTH");
        public static StringAtom DmPelsheight = new StringAtom("wind_Fields.DM_PELSHEIGHT");
        public static StringAtom DmPelswidth = new StringAtom("wind_Fields.DM_PELSWIDTH");
        public static StringAtom DmPrintquality = new StringAtom("wind_Fields.DM_PRINTQUALITY");
        public static StringAtom DmPrompt = new StringAtom("wind_Fields.DM_PROMPT");
        public static StringAtom DmReposition = new StringAtom("wind_Fields.DM_REPOSITION");
        public static StringAtom DmScale = new StringAtom("wind_Fields.DM_SCALE");
        public static StringAtom DmSetdefid = new StringAtom("wind_Fields.DM_SETDEFID");
        public static StringAtom DmSpecversion = new StringAtom("wind_Fields.DM_SPECVERSION");
        public static StringAtom DmTtoption = new StringAtom("wind_Fields.DM_TTOPTION");
        public static StringAtom DmUpdate = new StringAtom("wind_Fields.DM_UPDATE");
        public static StringAtom DmYresolution = new StringAtom("wind_Fields.DM_YRESOLUTION");
        /// <summary>
        /// There are seventeen DMBIN_ entries. DMBIN_FIRST and DMBIN_LAST are placed by their
        /// spelling among the others, after ENVMANUAL and after LARGEFMT, not at the ends of the
        /// group. Moving them would break the text ordering the rest of the list follows.
        /// </summary>
        public static StringAtom DmbinAuto = new StringAtom("wind_Fields.DMBIN_AUTO");
        public static StringAtom DmbinCassette = new StringAtom("wind_Fields.DMBIN_CASSETTE");
        public static StringAtom DmbinEnvelope = new StringAtom("wind_Fields.DMBIN_ENVELOPE");
        public static StringAtom DmbinEnvmanual = new StringAtom("wind_Fields.DMBIN_ENVMANUAL");
        public static StringAtom DmbinFirst = new StringAtom("wind_Fields.DMBIN_FIRST");
        public static StringAtom DmbinFormsource = new StringAtom("wind_Fields.DMBIN_FORMSOURCE");
        public static StringAtom DmbinLargecapacity = new StringAtom("wind_Fields.DMBIN_LARGECAPACITY");
        public static StringAtom DmbinLargefmt = new StringAtom("wind_Fields.DMBIN_LARGEFMT");
        public static StringAtom DmbinLast = new StringAtom("wind_Fields.DMBIN_LAST");
        public static StringAtom DmbinLower = new StringAtom("wind_Fields.DMBIN_LOWER");
        public static StringAtom DmbinManual = new StringAtom("wind_Fields.DMBIN_MANUAL");
        public static StringAtom DmbinMiddle = new StringAtom("wind_Fields.DMBIN_MIDDLE");
        public static StringAtom DmbinOnlyone = new StringAtom("wind_Fields.DMBIN_ONLYONE");
        public static StringAtom DmbinSmallfmt = new StringAtom("wind_Fields.DMBIN_SMALLFMT");
        public static StringAtom DmbinTractor = new StringAtom("wind_Fields.DMBIN_TRACTOR");
        public static StringAtom DmbinUpper = new StringAtom("wind_Fields.DMBIN_UPPER");
        public static StringAtom DmbinUser = new StringAtom("wind_Fields.DMBIN_USER");
        /// <summary>
        /// The DMCOLLATE_ and DMCOLOR_ prefixes share DMCOL and first differ at L against O. Their
        /// field prefixes, Dmcollate and Dmcolor, keep the two pairs apart. For example,
        /// DMCOLOR_MONOCHROME gives DmcolorMonochrome.
        /// </summary>
        public static StringAtom DmcollateFalse = new StringAtom("wind_Fields.DMCOLLATE_FALSE");
        public static StringAtom DmcollateTrue = new StringAtom("wind_Fields.DMCOLLATE_TRUE");
        public static StringAtom DmcolorColor = new StringAtom("wind_Fields.DMCOLOR_COLOR");
        public static StringAtom DmcolorMonochrome = new StringAtom("wind_Fields.DMCOLOR_MONOCHROME");
        public static StringAtom DmdisplayflagsTextmode = new StringAtom("wind_Fields.DMDISPLAYFLAGS_TEXTMODE");
        /// <summary>
        /// This run has six DMDITHER_ entries, then three DMDUP_ entries. DMDITHER_GRAYSCALE gives
        /// DmditherGrayscale and DMDUP_SIMPLEX gives DmdupSimplex, each prefix being one
        /// run-together piece.
        /// </summary>
        public static StringAtom DmditherCoarse = new StringAtom("wind_Fields.DMDITHER_COARSE");
        public static StringAtom DmditherFine = new StringAtom("wind_Fields.DMDITHER_FINE");
        public static StringAtom DmditherGrayscale = new StringAtom("wind_Fields.DMDITHER_GRAYSCALE");
        public static StringAtom DmditherLineart = new StringAtom("wind_Fields.DMDITHER_LINEART");
        public static StringAtom DmditherNone = new StringAtom("wind_Fields.DMDITHER_NONE");
        public static StringAtom DmditherUser = new StringAtom("wind_Fields.DMDITHER_USER");
        public static StringAtom DmdupHorizontal = new StringAtom("wind_Fields.DMDUP_HORIZONTAL");
        public static StringAtom DmdupSimplex = new StringAtom("wind_Fields.DMDUP_SIMPLEX");
        public static StringAtom DmdupVertical = new StringAtom("wind_Fields.DMDUP_VERTICAL");
        /// <summary>
        /// There are four DMICM_ entries and then five DMICMMETHOD_ entries. DMICM_ sorts first
        /// because its underscore ranks ahead of the M in DMICMMETHOD. For example,
        /// DMICMMETHOD_SYSTEM gives DmicmmethodSystem.
        /// </summary>
        public static StringAtom DmicmColorimetric = new StringAtom("wind_Fields.DMICM_COLORMETRIC");
        public static StringAtom DmicmContrast = new StringAtom("wind_Fields.DMICM_CONTRAST");
        public static StringAtom DmicmSaturate = new StringAtom("wind_Fields.DMICM_SATURATE");
        public static StringAtom DmicmUser = new StringAtom("wind_Fields.DMICM_USER");
        public static StringAtom DmicmmethodDevice = new StringAtom("wind_Fields.DMICMMETHOD_DEVICE");
        public static StringAtom DmicmmethodDriver = new StringAtom("wind_Fields.DMICMMETHOD_DRIVER");
        public static StringAtom DmicmmethodNone = new StringAtom("wind_Fields.DMICMMETHOD_NONE");
        public static StringAtom DmicmmethodSystem = new StringAtom("wind_Fields.DMICMMETHOD_SYSTEM");
        public static StringAtom DmicmmethodUser = new StringAtom("wind_Fields.DMICMMETHOD_USER");
        /// <summary>
        /// These twenty-one DMLERR_ entries include DMLERR_FIRST and DMLERR_LAST, again placed by
        /// spelling. DMLERR_DLL_NOT_INITIALIZED gives DmlerrDllNotInitialized. DMLERR_NO_ERROR
        /// precedes DMLERR_NOTPROCESSED because the underscore after NO ranks ahead of T.
        /// </summary>
        public static StringAtom DmlerrAdvacktimeout = new StringAtom("wind_Fields.DMLERR_ADVACKTIMEOUT");
        public static StringAtom DmlerrBusy = new StringAtom("wind_Fields.DMLERR_BUSY");
        public static StringAtom DmlerrDataacktimeout = new StringAtom("wind_Fields.DMLERR_DATAACKTIMEOUT");
        public static StringAtom DmlerrDllNotInitialized = new StringAtom("wind_Fields.DMLERR_DLL_NOT_INITIALIZED");
        public static StringAtom DmlerrDllUsage = new StringAtom("wind_Fields.DMLERR_DLL_USAGE");
        public static StringAtom DmlerrExecacktimeout = new StringAtom("wind_Fields.DMLERR_EXECACKTIMEOUT");
        public static StringAtom DmlerrFirst = new StringAtom("wind_Fields.DMLERR_FIRST");
        public static StringAtom DmlerrInvalidparameter = new StringAtom("wind_Fields.DMLERR_INVALIDPARAMETER");
        public static StringAtom DmlerrLast = new StringAtom("wind_Fields.DMLERR_LAST");
        public static StringAtom DmlerrLowMemory = new StringAtom("wind_Fields.DMLERR_LOW_MEMORY");
        public static StringAtom DmlerrMemoryError = new StringAtom("wind_Fields.DMLERR_MEMORY_ERROR");
        public static StringAtom DmlerrNoConvEstablished = new StringAtom("wind_Fields.DMLERR_NO_CONV_ESTABLISHED");
        public static StringAtom DmlerrNoError = new StringAtom("wind_Fields.DMLERR_NO_ERROR");
        public static StringAtom DmlerrNotprocessed = new StringAtom("wind_Fields.DMLERR_NOTPROCESSED");
        public static StringAtom DmlerrPokeacktimeout = new StringAtom("wind_Fields.DMLERR_POKEACKTIMEOUT");
        public static StringAtom DmlerrPostmsgFailed = new StringAtom("wind_Fields.DMLERR_POSTMSG_FAILED");
        public static StringAtom DmlerrReentrancy = new StringAtom("wind_Fields.DMLERR_REENTRANCY");
        public static StringAtom DmlerrServerDied = new StringAtom("wind_Fields.DMLERR_SERVER_DIED");
        public static StringAtom DmlerrSysError = new StringAtom("wind_Fields.DMLERR_SYS_ERROR");
        public static StringAtom DmlerrUnadvacktimeout = new StringAtom("wind_Fields.DMLERR_UNADVACKTIMEOUT");
        public static StringAtom DmlerrUnfoundQueueId = new StringAtom("wind_Fields.DMLERR_UNFOUND_QUEUE_ID");
        /// <summary>
        /// This run has four DMMEDIA_ entries and two DMORIENT_ entries. DMMEDIA_TRANSPARENCY gives
        /// DmmediaTransparency and DMORIENT_LANDSCAPE gives DmorientLandscape.
        /// </summary>
        public static StringAtom DmmediaGlossy = new StringAtom("wind_Fields.DMMEDIA_GLOSSY");
        public static StringAtom DmmediaStandard = new StringAtom("wind_Fields.DMMEDIA_STANDARD");
        public static StringAtom DmmediaTransparency = new StringAtom("wind_Fields.DMMEDIA_TRANSPARENCY");
        public static StringAtom DmmediaUser = new StringAtom("wind_Fields.DMMEDIA_USER");
        public static StringAtom DmorientLandscape = new StringAtom("wind_Fields.DMORIENT_LANDSCAPE");
        public static StringAtom DmorientPortrait = new StringAtom("wind_Fields.DMORIENT_PORTRAIT");
        /// <summary>
        /// These seventy-one DMPAPER_ entries form the largest group. The five whose piece starts
        /// with a digit come first, and because text is compared character by character, 9X11
        /// follows 15X11. Each becomes, for example, Dmpaper10x11, with the X lower-cased inside
        /// the piece.
        /// </summary>
        public static StringAtom Dmpaper10x11 = new StringAtom("wind_Fields.DMPAPER_10X11");
        public static StringAtom Dmpaper10x14 = new StringAtom("wind_Fields.DMPAPER_10X14");
        public static StringAtom Dmpaper11x17 = new StringAtom("wind_Fields.DMPAPER_11X17");
        public static StringAtom Dmpaper15x11 = new StringAtom("wind_Fields.DMPAPER_15X11");
        public static StringAtom Dmpaper9x11 = new StringAtom("wind_Fields.DMPAPER_9X11");
        /// <summary>
        /// DMPAPER_A_PLUS gives DmpaperAPlus because the single A is its own piece. By contrast,
        /// DMPAPER_A3_EXTRA_TRANSVERSE gives DmpaperA3ExtraTransverse, where A3 forms one piece.
        /// A_PLUS comes before A2 because the underscore ranks ahead of the digit.
        /// </summary>
        public static StringAtom DmpaperAPlus = new StringAtom("wind_Fields.DMPAPER_A_PLUS");
        public static StringAtom DmpaperA2 = new StringAtom("wind_Fields.DMPAPER_A2");
        public static StringAtom DmpaperA3 = new StringAtom("wind_Fields.DMPAPER_A3");
        public static StringAtom DmpaperA3Extra = new StringAtom("wind_Fields.DMPAPER_A3_EXTRA");
        public static StringAtom DmpaperA3ExtraTransverse = new StringAtom("wind_Fields.DMPAPER_A3_EXTRA_TRANSVERSE");
        public static StringAtom DmpaperA3Transverse = new StringAtom("wind_Fields.DMPAPER_A3_TRANSVERSE");
        public static StringAtom DmpaperA4 = new StringAtom("wind_Fields.DMPAPER_A4");
        public static StringAtom DmpaperA4Extra = new StringAtom("wind_Fields.DMPAPER_A4_EXTRA");
        public static StringAtom DmpaperA4Plus = new StringAtom("wind_Fields.DMPAPER_A4_PLUS");
        public static StringAtom DmpaperA4Transverse = new StringAtom("wind_Fields.DMPAPER_A4_TRANSVERSE");
        public static StringAtom DmpaperA4small = new StringAtom("wind_Fields.DMPAPER_A4SMALL");
        public static StringAtom DmpaperA5 = new StringAtom("wind_Fields.DMPAPER_A5");
        public static StringAtom DmpaperA5Extra = new StringAtom("wind_Fields.DMPAPER_A5_EXTRA");
        public static StringAtom DmpaperA5Transverse = new StringAtom("wind_Fields.DMPAPER_A5_TRANSVERSE");
        public static StringAtom DmpaperBPlus = new StringAtom("wind_Fields.DMPAPER_B_PLUS");
        public static StringAtom DmpaperB4 = new StringAtom("wind_Fields.DMPAPER_B4");
        public static StringAtom DmpaperB5 = new StringAtom("wind_Fields.DMPAPER_B5");
        public static StringAtom DmpaperB5Extra = new StringAtom("wind_Fields.DMPAPER_B5_EXTRA");
        public static StringAtom DmpaperB5Transverse = new StringAtom("wind_Fields.DMPAPER_B5_TRANSVERSE");
        public static StringAtom DmpaperCsheet = new StringAtom("wind_Fields.DMPAPER_CSHEET");
        public static StringAtom DmpaperDsheet = new StringAtom("wind_Fields.DMPAPER_DSHEET");
        /// <summary>
        /// In the ENV_ run, DMPAPER_ENV_10 gives DmpaperEnv10. The numbered envelopes sort 10, 11,
        /// 12, 14, then 9, and the lettered sizes follow, with C6 before C65 since a shorter text
        /// that is a prefix of a longer one comes first.
        /// </summary>
        public static StringAtom DmpaperEnv10 = new StringAtom("wind_Fields.DMPAPER_ENV_10");
        public static StringAtom DmpaperEnv11 = new StringAtom("wind_Fields.DMPAPER_ENV_11");
        public static StringAtom DmpaperEnv12 = new StringAtom("wind_Fields.DMPAPER_ENV_12");
        public static StringAtom DmpaperEnv14 = new StringAtom("wind_Fields.DMPAPER_ENV_14");
        public static StringAtom DmpaperEnv9 = new StringAtom("wind_Fields.DMPAPER_ENV_9");
        public static StringAtom DmpaperEnvB4 = new StringAtom("wind_Fields.DMPAPER_ENV_B4");
        public static StringAtom DmpaperEnvB5 = new StringAtom("wind_Fields.DMPAPER_ENV_B5");
        public static StringAtom DmpaperEnvB6 = new StringAtom("wind_Fields.DMPAPER_ENV_B6");
        public static StringAtom DmpaperEnvC3 = new StringAtom("wind_Fields.DMPAPER_ENV_C3");
        public static StringAtom DmpaperEnvC4 = new StringAtom("wind_Fields.DMPAPER_ENV_C4");
        public static StringAtom DmpaperEnvC5 = new StringAtom("wind_Fields.DMPAPER_ENV_C5");
        public static StringAtom DmpaperEnvC6 = new StringAtom("wind_Fields.DMPAPER_ENV_C6");
        public static StringAtom DmpaperEnvC65 = new StringAtom("wind_Fields.DMPAPER_ENV_C65");
        public static StringAtom DmpaperEnvDl = new StringAtom("wind_Fields.DMPAPER_ENV_DL");
        public static StringAtom DmpaperEnvInvite = new StringAtom("wind_Fields.DMPAPER_ENV_INVITE");
        public static StringAtom DmpaperEnvItaly = new StringAtom("wind_Fields.DMPAPER_ENV_ITALY");
        public static StringAtom DmpaperEnvMonarch = new StringAtom("wind_Fields.DMPAPER_ENV_MONARCH");
        public static StringAtom DmpaperEnvPersonal = new StringAtom("wind_Fields.DMPAPER_ENV_PERSONAL");
        public static StringAtom DmpaperEsheet = new StringAtom("wind_Fields.DMPAPER_ESHEET");
        public static StringAtom DmpaperExecutive = new StringAtom("wind_Fields.DMPAPER_EXECUTIVE");
        /// <summary>
        /// The three FANFOLD_ entries have multi-piece endings: DMPAPER_FANFOLD_LGL_GERMAN gives
        /// DmpaperFanfoldLglGerman. FANFOLD_US becomes FanfoldUs, with the two-letter piece
        /// capitalised only at its start.
        /// </summary>
        public static StringAtom DmpaperFanfoldLglGerman = new StringAtom("wind_Fields.DMPAPER_FANFOLD_LGL_GERMAN");
        public static StringAtom DmpaperFanfoldStdGerman = new StringAtom("wind_Fields.DMPAPER_FANFOLD_STD_GERMAN");
        public static StringAtom DmpaperFanfoldUs = new StringAtom("wind_Fields.DMPAPER_FANFOLD_US");
        public static StringAtom DmpaperFirst = new StringAtom("wind_Fields.DMPAPER_FIRST");
        public static StringAtom DmpaperFolio = new StringAtom("wind_Fields.DMPAPER_FOLIO");
        public static StringAtom DmpaperIsoB4 = new StringAtom("wind_Fields.DMPAPER_ISO_B4");
        public static StringAtom DmpaperJapanesePostcard = new StringAtom("wind_Fields.DMPAPER_JAPANESE_POSTCARD");
        public static StringAtom DmpaperLast = new StringAtom("wind_Fields.DMPAPER_LAST");
        public static StringAtom DmpaperLedger = new StringAtom("wind_Fields.DMPAPER_LEDGER");
        public static StringAtom DmpaperLegal = new StringAtom("wind_Fields.DMPAPER_LEGAL");
        public static StringAtom DmpaperLegalExtra = new StringAtom("wind_Fields.DMPAPER_LEGAL_EXTRA");
        public static StringAtom DmpaperLetter = new StringAtom("wind_Fields.DMPAPER_LETTER");
        public static StringAtom DmpaperLetterExtra = new StringAtom("wind_Fields.DMPAPER_LETTER_EXTRA");
        public static StringAtom DmpaperLetterExtraTransverse = new StringAtom("wind_Fields.DMPAPER_LETTER_EXTRA_TRANSVERSE");
        public static StringAtom DmpaperLetterPlus = new StringAtom("wind_Fields.DMPAPER_LETTER_PLUS");
        public static StringAtom DmpaperLetterTransverse = new StringAtom("wind_Fields.DMPAPER_LETTER_TRANSVERSE");
        public static StringAtom DmpaperLettersmall = new StringAtom("wind_Fields.DMPAPER_LETTERSMALL");
        public static StringAtom DmpaperNote = new StringAtom("wind_Fields.DMPAPER_NOTE");
        public static StringAtom DmpaperQuarto = new StringAtom("wind_Fields.DMPAPER_QUARTO");
        /// <summary>
        /// The two RESERVED_ entries keep their numbers as separate pieces: DMPAPER_RESERVED_48
        /// gives DmpaperReserved48. The LETTER_ entries just above show the underscore-first order:
        /// LETTER_TRANSVERSE comes before LETTERSMALL.
        /// </summary>
        public static StringAtom DmpaperReserved48 = new StringAtom("wind_Fields.DMPAPER_RESERVED_48");
        public static StringAtom DmpaperReserved49 = new StringAtom("wind_Fields.DMPAPER_RESERVED_49");
        public static StringAtom DmpaperStatement = new StringAtom("wind_Fields.DMPAPER_STATEMENT");
        public static StringAtom DmpaperTabloid = new StringAtom("wind_Fields.DMPAPER_TABLOID");
        public static StringAtom DmpaperTabloidExtra = new StringAtom("wind_Fields.DMPAPER_TABLOID_EXTRA");
        public static StringAtom DmpaperUser = new StringAtom("wind_Fields.DMPAPER_USER");
        /// <summary>
        /// This run has four DMRES_ entries and four DMTT_ entries. DMTT_DOWNLOAD_OUTLINE gives
        /// DmttDownloadOutline. DMRES_ sorts ahead of DMTT_ because R ranks ahead of T.
        /// </summary>
        public static StringAtom DmresDraft = new StringAtom("wind_Fields.DMRES_DRAFT");
        public static StringAtom DmresHigh = new StringAtom("wind_Fields.DMRES_HIGH");
        public static StringAtom DmresLow = new StringAtom("wind_Fields.DMRES_LOW");
        public static StringAtom DmresMedium = new StringAtom("wind_Fields.DMRES_MEDIUM");
        public static StringAtom DmttBitmap = new StringAtom("wind_Fields.DMTT_BITMAP");
        public static StringAtom DmttDownload = new StringAtom("wind_Fields.DMTT_DOWNLOAD");
        public static StringAtom DmttDownloadOutline = new StringAtom("wind_Fields.DMTT_DOWNLOAD_OUTLINE");
        public static StringAtom DmttSubdev = new StringAtom("wind_Fields.DMTT_SUBDEV");
        /// <summary>
        /// This run has one DN_ entry, four DNS_ entries and two DO_ entries. DN_DEFAULTPRN gives
        /// DnDefaultprn and DNS_FILTEROFF gives DnsFilteroff, while DO_DROPFILE gives DoDropfile.
        /// DN_ sorts before DNS_ because of its underscore.
        /// </summary>
        public static StringAtom DnDefaultprn = new StringAtom("wind_Fields.DN_DEFAULTPRN");
        public static StringAtom DnsFilteroff = new StringAtom("wind_Fields.DNS_FILTEROFF");
        public static StringAtom DnsFilteron = new StringAtom("wind_Fields.DNS_FILTERON");
        public static StringAtom DnsRegister = new StringAtom("wind_Fields.DNS_REGISTER");
        public static StringAtom DnsUnregister = new StringAtom("wind_Fields.DNS_UNREGISTER");
        public static StringAtom DoDropfile = new StringAtom("wind_Fields.DO_DROPFILE");
        public static StringAtom DoPrintfile = new StringAtom("wind_Fields.DO_PRINTFILE");
        /// <summary>
        /// There are five DOCKINFO_ entries. DOCKINFO_USER_SUPPLIED has two pieces after the prefix
        /// and gives DockinfoUserSupplied, whereas DOCKINFO_DOCKED gives DockinfoDocked.
        /// </summary>
        public static StringAtom DockinfoDocked = new StringAtom("wind_Fields.DOCKINFO_DOCKED");
        public static StringAtom DockinfoUndocked = new StringAtom("wind_Fields.DOCKINFO_UNDOCKED");
        public static StringAtom DockinfoUserDocked = new StringAtom("wind_Fields.DOCKINFO_USER_DOCKED");
        public static StringAtom DockinfoUserSupplied = new StringAtom("wind_Fields.DOCKINFO_USER_SUPPLIED");
        public static StringAtom DockinfoUserUndocked = new StringAtom("wind_Fields.DOCKINFO_USER_UNDOCKED");
        /// <summary>
        /// These six DOF_ entries each have a single piece after the prefix: DOF_SHELLDATA gives
        /// DofShelldata. The group sits after DOCKINFO_ because C ranks ahead of F.
        /// </summary>
        public static StringAtom DofDirectory = new StringAtom("wind_Fields.DOF_DIRECTORY");
        public static StringAtom DofDocument = new StringAtom("wind_Fields.DOF_DOCUMENT");
        public static StringAtom DofExecutable = new StringAtom("wind_Fields.DOF_EXECUTABLE");
        public static StringAtom DofMultiple = new StringAtom("wind_Fields.DOF_MULTIPLE");
        public static StringAtom DofProgman = new StringAtom("wind_Fields.DOF_PROGMAN");
        public static StringAtom DofShelldata = new StringAtom("wind_Fields.DOF_SHELLDATA");
        /// <summary>
        /// These fourteen DOMAIN_ entries split by their second piece into nine ALIAS, three GROUP
        /// and two USER entries. DOMAIN_ALIAS_RID_POWER_USERS has six pieces and gives
        /// DomainAliasRidPowerUsers, one capital per piece.
        /// </summary>
        public static StringAtom DomainAliasRidAccountOps = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_ACCOUNT_OPS");
        public static StringAtom DomainAliasRidAdmins = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_ADMINS");
        public static StringAtom DomainAliasRidBackupOps = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_BACKUP_OPS");
        public static StringAtom DomainAliasRidGuests = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_GUESTS");
        public static StringAtom DomainAliasRidPowerUsers = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_POWER_USERS");
        public static StringAtom DomainAliasRidPrintOps = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_PRINT_OPS");
        public static StringAtom DomainAliasRidReplicator = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_REPLICATOR");
        public static StringAtom DomainAliasRidSystemOps = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_SYSTEM_OPS");
        public static StringAtom DomainAliasRidUsers = new StringAtom("wind_Fields.DOMAIN_ALIAS_RID_USERS");
        public static StringAtom DomainGroupRidAdmins = new StringAtom("wind_Fields.DOMAIN_GROUP_RID_ADMINS");
        public static StringAtom DomainGroupRidGuests = new StringAtom("wind_Fields.DOMAIN_GROUP_RID_GUESTS");
        public static StringAtom DomainGroupRidUsers = new StringAtom("wind_Fields.DOMAIN_GROUP_RID_USERS");
        public static StringAtom DomainUserRidAdmin = new StringAtom("wind_Fields.DOMAIN_USER_RID_ADMIN");
        public static StringAtom DomainUserRidGuest = new StringAtom("wind_Fields.DOMAIN_USER_RID_GUEST");
        /// <summary>
        /// This run holds one-off names. DONT_RESOLVE_DLL_REFERENCES gives DontResolveDllReferences
        /// and DOUBLE_CLICK gives DoubleClick. DRAFT_QUALITY sits before DRAFTMODE because the
        /// underscore after DRAFT ranks ahead of M.
        /// </summary>
        public static StringAtom DontResolveDllReferences = new StringAtom("wind_Fields.DONT_RESOLVE_DLL_REFERENCES");
        public static StringAtom DoubleClick = new StringAtom("wind_Fields.DOUBLE_CLICK");
        public static StringAtom Downloadface = new StringAtom("wind_Fields.DOWNLOADFACE");
        public static StringAtom Downloadheader = new StringAtom("wind_Fields.DOWNLOADHEADER");
        public static StringAtom DraftQuality = new StringAtom("wind_Fields.DRAFT_QUALITY");
        public static StringAtom Draftmode = new StringAtom("wind_Fields.DRAFTMODE");
        /// <summary>
        /// There are ten DRAGDROP_ entries: five E entries, then five S entries, each with its own
        /// FIRST and LAST placed by spelling. DRAGDROP_S_USEDEFAULTCURSORS gives
        /// DragdropSUsedefaultcursors.
        /// </summary>
        public static StringAtom DragdropEAlreadyregistered = new StringAtom("wind_Fields.DRAGDROP_E_ALREADYREGISTERED");
        public static StringAtom DragdropEFirst = new StringAtom("wind_Fields.DRAGDROP_E_FIRST");
        public static StringAtom DragdropEInvalidhwnd = new StringAtom("wind_Fields.DRAGDROP_E_INVALIDHWND");
        public static StringAtom DragdropELast = new StringAtom("wind_Fields.DRAGDROP_E_LAST");
        public static StringAtom DragdropENotregistered = new StringAtom("wind_Fields.DRAGDROP_E_NOTREGISTERED");
        public static StringAtom DragdropSCancel = new StringAtom("wind_Fields.DRAGDROP_S_CANCEL");
        public static StringAtom DragdropSDrop = new StringAtom("wind_Fields.DRAGDROP_S_DROP");
        public static StringAtom DragdropSFirst = new StringAtom("wind_Fields.DRAGDROP_S_FIRST");
        public static StringAtom DragdropSLast = new StringAtom("wind_Fields.DRAGDROP_S_LAST");
        public static StringAtom DragdropSUsedefaultcursors = new StringAtom("wind_Fields.DRAGDROP_S_USEDEFAULTCURSORS");
        /// <summary>
        /// This run holds DRAWPATTERNRECT, seven DRIVE_ entries and DRIVERVERSION.
        /// DRIVE_NO_ROOT_DIR gives DriveNoRootDir. DRIVERVERSION, having no underscore, becomes
        /// Driverversion and follows all the DRIVE_ entries.
        /// </summary>
        public static StringAtom Drawpatternrect = new StringAtom("wind_Fields.DRAWPATTERNRECT");
        public static StringAtom DriveCdrom = new StringAtom("wind_Fields.DRIVE_CDROM");
        public static StringAtom DriveFixed = new StringAtom("wind_Fields.DRIVE_FIXED");
        public static StringAtom DriveNoRootDir = new StringAtom("wind_Fields.DRIVE_NO_ROOT_DIR");
        public static StringAtom DriveRamdisk = new StringAtom("wind_Fields.DRIVE_RAMDISK");
        public static StringAtom DriveRemote = new StringAtom("wind_Fields.DRIVE_REMOTE");
        public static StringAtom DriveRemovable = new StringAtom("wind_Fields.DRIVE_REMOVABLE");
        public static StringAtom DriveUnknown = new StringAtom("wind_Fields.DRIVE_UNKNOWN");
        public static StringAtom Driverversion = new StringAtom("wind_Fields.DRIVERVERSION");
        /// <summary>
        /// These five DROPEFFECT_ entries each have one piece after the prefix: DROPEFFECT_SCROLL
        /// gives DropeffectScroll.
        /// </summary>
        public static StringAtom DropeffectCopy = new StringAtom("wind_Fields.DROPEFFECT_COPY");
        public static StringAtom DropeffectLink = new StringAtom("wind_Fields.DROPEFFECT_LINK");
        public static StringAtom DropeffectMove = new StringAtom("wind_Fields.DROPEFFECT_MOVE");
        public static StringAtom DropeffectNone = new StringAtom("wind_Fields.DROPEFFECT_NONE");
        public static StringAtom DropeffectScroll = new StringAtom("wind_Fields.DROPEFFECT_SCROLL");
        /// <summary>
        /// There are nineteen DRV_ entries, then three DRVCNF_ entries. DRV_MCI_FIRST gives
        /// DrvMciFirst. The DRV_ entries come first because of their underscore.
        /// </summary>
        public static StringAtom DrvCancel = new StringAtom("wind_Fields.DRV_CANCEL");
        public static StringAtom DrvClose = new StringAtom("wind_Fields.DRV_CLOSE");
        public static StringAtom DrvConfigure = new StringAtom("wind_Fields.DRV_CONFIGURE");
        public static StringAtom DrvDisable = new StringAtom("wind_Fields.DRV_DISABLE");
        public static StringAtom DrvEnable = new StringAtom("wind_Fields.DRV_ENABLE");
        public static StringAtom DrvExitsession = new StringAtom("wind_Fields.DRV_EXITSESSION");
        public static StringAtom DrvFree = new StringAtom("wind_Fields.DRV_FREE");
        public static StringAtom DrvInstall = new StringAtom("wind_Fields.DRV_INSTALL");
        public static StringAtom DrvLoad = new StringAtom("wind_Fields.DRV_LOAD");
        public static StringAtom DrvMciFirst = new StringAtom("wind_Fields.DRV_MCI_FIRST");
        public static StringAtom DrvMciLast = new StringAtom("wind_Fields.DRV_MCI_LAST");
        public static StringAtom DrvOk = new StringAtom("wind_Fields.DRV_OK");
        public static StringAtom DrvOpen = new StringAtom("wind_Fields.DRV_OPEN");
        public static StringAtom DrvPower = new StringAtom("wind_Fields.DRV_POWER");
        public static StringAtom DrvQueryconfigure = new StringAtom("wind_Fields.DRV_QUERYCONFIGURE");
        public static StringAtom DrvRemove = new StringAtom("wind_Fields.DRV_REMOVE");
        public static StringAtom DrvReserved = new StringAtom("wind_Fields.DRV_RESERVED");
        public static StringAtom DrvRestart = new StringAtom("wind_Fields.DRV_RESTART");
        public static StringAtom DrvUser = new StringAtom("wind_Fields.DRV_USER");
        public static StringAtom DrvcnfCancel = new StringAtom("wind_Fields.DRVCNF_CANCEL");
        public static StringAtom DrvcnfOk = new StringAtom("wind_Fields.DRVCNF_OK");
        public static StringAtom DrvcnfRestart = new StringAtom("wind_Fields.DRVCNF_RESTART");
        /// <summary>
        /// These fourteen DS_ entries begin with DS_3DLOOK, whose piece starts with a digit and so
        /// sorts ahead of the lettered ones. It becomes Ds3dlook, with the letters after the digit
        /// lower-cased.
        /// </summary>
        public static StringAtom Ds3dlook = new StringAtom("wind_Fields.DS_3DLOOK");
        public static StringAtom DsAbsalign = new StringAtom("wind_Fields.DS_ABSALIGN");
        public static StringAtom DsCenter = new StringAtom("wind_Fields.DS_CENTER");
        public static StringAtom DsCentermouse = new StringAtom("wind_Fields.DS_CENTERMOUSE");
        public static StringAtom DsContexthelp = new StringAtom("wind_Fields.DS_CONTEXTHELP");
        public static StringAtom DsControl = new StringAtom("wind_Fields.DS_CONTROL");
        public static StringAtom DsFixedsys = new StringAtom("wind_Fields.DS_FIXEDSYS");
        public static StringAtom DsLocaledit = new StringAtom("wind_Fields.DS_LOCALEDIT");
        public static StringAtom DsModalframe = new StringAtom("wind_Fields.DS_MODALFRAME");
        public static StringAtom DsNofailcreate = new StringAtom("wind_Fields.DS_NOFAILCREATE");
        public static StringAtom DsNoidlemsg = new StringAtom("wind_Fields.DS_NOIDLEMSG");
        public static StringAtom DsSetfont = new StringAtom("wind_Fields.DS_SETFONT");
        public static StringAtom DsSetforeground = new StringAtom("wind_Fields.DS_SETFOREGROUND");
        public static StringAtom DsSysmodal = new StringAtom("wind_Fields.DS_SYSMODAL");
        /// <summary>
        /// This run has five DSS_ entries, five DST_ entries and the one-off DSTINVERT.
        /// DST_PREFIXTEXT gives DstPrefixtext, and DSTINVERT, with no underscore, becomes Dstinvert
        /// after the DST_ entries.
        /// </summary>
        public static StringAtom DssDisabled = new StringAtom("wind_Fields.DSS_DISABLED");
        public static StringAtom DssMono = new StringAtom("wind_Fields.DSS_MONO");
        public static StringAtom DssNormal = new StringAtom("wind_Fields.DSS_NORMAL");
        public static StringAtom DssRight = new StringAtom("wind_Fields.DSS_RIGHT");
        public static StringAtom DssUnion = new StringAtom("wind_Fields.DSS_UNION");
        public static StringAtom DstBitmap = new StringAtom("wind_Fields.DST_BITMAP");
        public static StringAtom DstComplex = new StringAtom("wind_Fields.DST_COMPLEX");
        public static StringAtom DstIcon = new StringAtom("wind_Fields.DST_ICON");
        public static StringAtom DstPrefixtext = new StringAtom("wind_Fields.DST_PREFIXTEXT");
        public static StringAtom DstText = new StringAtom("wind_Fields.DST_TEXT");
        public static StringAtom Dstinvert = new StringAtom("wind_Fields.DSTINVERT");
        /// <summary>
        /// There are twenty-seven DT_ entries. Three end in ELLIPSIS as a separate piece:
        /// DT_END_ELLIPSIS gives DtEndEllipsis. DT_WORD_ELLIPSIS precedes DT_WORDBREAK because of
        /// the underscore after WORD.
        /// </summary>
        public static StringAtom DtBottom = new StringAtom("wind_Fields.DT_BOTTOM");
        public static StringAtom DtCalcrect = new StringAtom("wind_Fields.DT_CALCRECT");
        public static StringAtom DtCenter = new StringAtom("wind_Fields.DT_CENTER");
        public static StringAtom DtCharstream = new StringAtom("wind_Fields.DT_CHARSTREAM");
        public static StringAtom DtDispfile = new StringAtom("wind_Fields.DT_DISPFILE");
        public static StringAtom DtEditcontrol = new StringAtom("wind_Fields.DT_EDITCONTROL");
        public static StringAtom DtEndEllipsis = new StringAtom("wind_Fields.DT_END_ELLIPSIS");
        public static StringAtom DtExpandtabs = new StringAtom("wind_Fields.DT_EXPANDTABS");
        public static StringAtom DtInternal = new StringAtom("wind_Fields.DT_INTERNAL");
        public static StringAtom DtLeft = new StringAtom("wind_Fields.DT_LEFT");
        public static StringAtom DtMetafile = new StringAtom("wind_Fields.DT_METAFILE");
        public static StringAtom DtModifystring = new StringAtom("wind_Fields.DT_MODIFYSTRING");
        public static StringAtom DtNoclip = new StringAtom("wind_Fields.DT_NOCLIP");
        public static StringAtom DtNoprefix = new StringAtom("wind_Fields.DT_NOPREFIX");
        public static StringAtom DtPathEllipsis = new StringAtom("wind_Fields.DT_PATH_ELLIPSIS");
        public static StringAtom DtPlotter = new StringAtom("wind_Fields.DT_PLOTTER");
        public static StringAtom DtRascamera = new StringAtom("wind_Fields.DT_RASCAMERA");
        public static StringAtom DtRasdisplay = new StringAtom("wind_Fields.DT_RASDISPLAY");
        public static StringAtom DtRasprinter = new StringAtom("wind_Fields.DT_RASPRINTER");
        public static StringAtom DtRight = new StringAtom("wind_Fields.DT_RIGHT");
        public static StringAtom DtRtlreading = new StringAtom("wind_Fields.DT_RTLREADING");
        public static StringAtom DtSingleline = new StringAtom("wind_Fields.DT_SINGLELINE");
        public static StringAtom DtTabstop = new StringAtom("wind_Fields.DT_TABSTOP");
        public static StringAtom DtTop = new StringAtom("wind_Fields.DT_TOP");
        public static StringAtom DtVcenter = new StringAtom("wind_Fields.DT_VCENTER");
        public static StringAtom DtWordEllipsis = new StringAtom("wind_Fields.DT_WORD_ELLIPSIS");
        public static StringAtom DtWordbreak = new StringAtom("wind_Fields.DT_WORDBREAK");
        /// <summary>
        /// There are twelve DTM_ entries. DTM_SETFORMATA and DTM_SETFORMATW differ only in their
        /// last letter, which stays lower-case in DtmSetformata and DtmSetformatw because it
        /// belongs to the same piece. They are separate fields with distinct texts.
        /// </summary>
        public static StringAtom DtmFirst = new StringAtom("wind_Fields.DTM_FIRST");
        public static StringAtom DtmGetmccolor = new StringAtom("wind_Fields.DTM_GETMCCOLOR");
        public static StringAtom DtmGetmcfont = new StringAtom("wind_Fields.DTM_GETMCFONT");
        public static StringAtom DtmGetmonthcal = new StringAtom("wind_Fields.DTM_GETMONTHCAL");
        public static StringAtom DtmGetrange = new StringAtom("wind_Fields.DTM_GETRANGE");
        public static StringAtom DtmGetsystemtime = new StringAtom("wind_Fields.DTM_GETSYSTEMTIME");
        public static StringAtom DtmSetformata = new StringAtom("wind_Fields.DTM_SETFORMATA");
        public static StringAtom DtmSetformatw = new StringAtom("wind_Fields.DTM_SETFORMATW");
        public static StringAtom DtmSetmccolor = new StringAtom("wind_Fields.DTM_SETMCCOLOR");
        public static StringAtom DtmSetmcfont = new StringAtom("wind_Fields.DTM_SETMCFONT");
        public static StringAtom DtmSetrange = new StringAtom("wind_Fields.DTM_SETRANGE");
        public static StringAtom DtmSetsystemtime = new StringAtom("wind_Fields.DTM_SETSYSTEMTIME");
        /// <summary>
        /// These thirteen DTN_ entries include several pairs that differ only in a final A or W,
        /// such as DTN_USERSTRINGA and DTN_USERSTRINGW. FORMATA sorts before FORMATQUERYA because A
        /// ranks ahead of Q.
        /// </summary>
        public static StringAtom DtnCloseup = new StringAtom("wind_Fields.DTN_CLOSEUP");
        public static StringAtom DtnDatetimechange = new StringAtom("wind_Fields.DTN_DATETIMECHANGE");
        public static StringAtom DtnDropdown = new StringAtom("wind_Fields.DTN_DROPDOWN");
        public static StringAtom DtnFirst = new StringAtom("wind_Fields.DTN_FIRST");
        public static StringAtom DtnFormata = new StringAtom("wind_Fields.DTN_FORMATA");
        public static StringAtom DtnFormatqueryA = new StringAtom("wind_Fields.DTN_FORMATQUERYA");
        public static StringAtom DtnFormatqueryw = new StringAtom("wind_Fields.DTN_FORMATQUERYW");
        public static StringAtom DtnFormatw = new StringAtom("wind_Fields.DTN_FORMATW");
        public static StringAtom DtnLast = new StringAtom("wind_Fields.DTN_LAST");
        public static StringAtom DtnUserstringa = new StringAtom("wind_Fields.DTN_USERSTRINGA");
        public static StringAtom DtnUserstringw = new StringAtom("wind_Fields.DTN_USERSTRINGW");
        public static StringAtom DtnWmkeydowna = new StringAtom("wind_Fields.DTN_WMKEYDOWNA");
        public static StringAtom DtnWmkeydownw = new StringAtom("wind_Fields.DTN_WMKEYDOWNW");
        /// <summary>
        /// This run has three DTR_CONTROL_ entries and seven DTS_ entries. DTR_CONTROL_HANDSHAKE
        /// gives DtrControlHandshake and DTS_SHORTDATEFORMAT gives DtsShortdateformat.
        /// </summary>
        public static StringAtom DtrControlDisable = new StringAtom("wind_Fields.DTR_CONTROL_DISABLE");
        public static StringAtom DtrControlEnable = new StringAtom("wind_Fields.DTR_CONTROL_ENABLE");
        public static StringAtom DtrControlHandshake = new StringAtom("wind_Fields.DTR_CONTROL_HANDSHAKE");
        public static StringAtom DtsAppcanparse = new StringAtom("wind_Fields.DTS_APPCANPARSE");
        public static StringAtom DtsLongdateformat = new StringAtom("wind_Fields.DTS_LONGDATEFORMAT");
        public static StringAtom DtsRightalign = new StringAtom("wind_Fields.DTS_RIGHTALIGN");
        public static StringAtom DtsShortdateformat = new StringAtom("wind_Fields.DTS_SHORTDATEFORMAT");
        public static StringAtom DtsShownone = new StringAtom("wind_Fields.DTS_SHOWNONE");
        public static StringAtom DtsTimeformat = new StringAtom("wind_Fields.DTS_TIMEFORMAT");
        public static StringAtom DtsUpdown = new StringAtom("wind_Fields.DTS_UPDOWN");
        /// <summary>
        /// DUPLICATE has no underscore and comes before the three DUPLICATE_ entries, since a
        /// shorter text that is a prefix of a longer one sorts first. It becomes Duplicate, while
        /// DUPLICATE_CLOSE_SOURCE becomes DuplicateCloseSource.
        /// </summary>
        public static StringAtom Duplicate = new StringAtom("wind_Fields.DUPLICATE");
        public static StringAtom DuplicateCloseSource = new StringAtom("wind_Fields.DUPLICATE_CLOSE_SOURCE");
        public static StringAtom DuplicateDereg = new StringAtom("wind_Fields.DUPLICATE_DEREG");
        public static StringAtom DuplicateSameAccess = new StringAtom("wind_Fields.DUPLICATE_SAME_ACCESS");
        /// <summary>
        /// There are ten DV_E_ entries. DV_E_DVTARGETDEVICE_SIZE gives DvEDvtargetdeviceSize and
        /// sorts right after DV_E_DVTARGETDEVICE, whose text is its prefix.
        /// </summary>
        public static StringAtom DvEClipformat = new StringAtom("wind_Fields.DV_E_CLIPFORMAT");
        public static StringAtom DvEDvaspect = new StringAtom("wind_Fields.DV_E_DVASPECT");
        public static StringAtom DvEDvtargetdevice = new StringAtom("wind_Fields.DV_E_DVTARGETDEVICE");
        public static StringAtom DvEDvtargetdeviceSize = new StringAtom("wind_Fields.DV_E_DVTARGETDEVICE_SIZE");
        public static StringAtom DvEFormatetc = new StringAtom("wind_Fields.DV_E_FORMATETC");
        public static StringAtom DvELindex = new StringAtom("wind_Fields.DV_E_LINDEX");
        public static StringAtom DvENoiviewobject = new StringAtom("wind_Fields.DV_E_NOIVIEWOBJECT");
        public static StringAtom DvEStatdata = new StringAtom("wind_Fields.DV_E_STATDATA");
        public static StringAtom DvEStgmedium = new StringAtom("wind_Fields.DV_E_STGMEDIUM");
        public static StringAtom DvETymed = new StringAtom("wind_Fields.DV_E_TYMED");
        /// <summary>
        /// These three DWL_ entries close the list. A new entry added after them would be
        /// initialized last, after the 624 existing atoms, and must stay inside the region and the
        /// class braces.
        /// </summary>
        public static StringAtom DwlDlgproc = new StringAtom("wind_Fields.DWL_DLGPROC");
        public static StringAtom DwlMsgresult = new StringAtom("wind_Fields.DWL_MSGRESULT");
        public static StringAtom DwlUser = new StringAtom("wind_Fields.DWL_USER");
        #endregion
    }
}
