/*
 * Builds a fixed table of StringAtom values that spell Win32 names. The table includes functions
 * written as Comctl32.X or Advapi32.X, the two bare library names, upper-case structure names,
 * structure member names, and a few plain words. The class has no logic beyond creating these
 * atoms. Its static constructor makes one StringAtom per field from a string literal, and the
 * runtime runs that constructor before any field is read. Other code can then pass around a shared
 * atom instead of the literal. The C# field names paraphrase the literals and do not always match
 * them letter for letter, so the literal is what counts.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;



namespace Zenletia.JLCA.Maps.Win32ApiNames
{
	/// <summary>
	/// The class has only static members, so an instance holds no state. The class is not marked
	/// static and declares no instance constructor, so C# still supplies a public parameterless
	/// one. Creating an instance does nothing beyond making sure the static constructor has run.
	/// </summary>
	public class NativeNameTable
	{
		/// <summary>
		/// These fields are public, non-readonly statics of type StringAtom. They start as null and
		/// are given their atoms in the static constructor. Because that constructor is declared
		/// explicitly, the runtime runs it before the first read of any static field here, so
		/// ordinary reads do not see null. As shared statics, the same atom objects are seen by all
		/// code in the application domain.
		/// </summary>
		public static StringAtom TabCtrlAdjustRect;
		public static StringAtom ImageListLoadImage;
		/// <summary>
		/// Member-name atoms keep the Win32 spelling with its type prefix, while the C# field name
		/// drops it. For example, CustomData holds lCustData and HookProcPointer holds lpfnHook.
		/// When tracing a member name back to this table, search by the literal rather than the
		/// field name.
		/// </summary>
		public static StringAtom CustomData;
		/// <summary>
		/// BitmapXPelsPerMeter holds the bare biXPelsPerMeter, while BitmapInfoHeaderXPelsPerMeter
		/// holds bmiHeader_biXPelsPerMeter. The second form joins the enclosing member name, an
		/// underscore and the same inner name into one flat string. The two are distinct atoms, and
		/// code must pick the form that matches how the member is reached.
		/// </summary>
		public static StringAtom BitmapXPelsPerMeter;
		public static StringAtom AdvapiReadEventLog;
		public static StringAtom DeviceContextHandle;
		public static StringAtom DriverVersion;
		/// <summary>
		/// TimeOutMilliseconds holds iTimeOutMSec. Together with the cbSize atom (StructSizeBytes)
		/// and the dwFlags atom (Flags), it matches the member names of the Win32 ACCESSTIMEOUT
		/// structure, whose own name is held by AccessTimeoutStructure.
		/// </summary>
		public static StringAtom TimeOutMilliseconds;
		public static StringAtom HeaderSetItem;
		public static StringAtom ListViewGetImageList;
		public static StringAtom ListViewSetItemCountEx;
		public static StringAtom ImageListDrawEx;
		/// <summary>
		/// HookProcPointer and TemplateNamePointer hold lpfnHook and lpTemplateName. Both member
		/// names appear in CHOOSECOLOR and in CHOOSEFONT, and the atoms are not qualified by
		/// structure, so one atom covers both. The same holds for OwnerWindowHandle (hwndOwner),
		/// InstanceHandle (hInstance), StructSize (lStructSize) and CustomData (lCustData).
		/// </summary>
		public static StringAtom HookProcPointer;
		public static StringAtom MonthCalSetToday;
		public static StringAtom ListViewSetIconSpacing;
		/// <summary>
		/// MessageWParam and MessageLParam hold wParam and lParam. With UiMessage they match the
		/// members of BROADCASTSYSMSG. lParam is also a member name in COMBOBOXEXITEM and
		/// APPBARDATA, and this single atom stands for it in every structure.
		/// </summary>
		public static StringAtom MessageWParam;
		public static StringAtom AcceleratorStructure;
		public static StringAtom BitmapColorsImportant;
		public static StringAtom ListViewFindItem;
		public static StringAtom CustomColorsPointer;
		/// <summary>
		/// AbortProcClass, AbortProc and AbortProcName hold three spellings that differ only by
		/// case and a _Class suffix: ABORTPROC_Class, ABORTPROC and abortproc. They are separate
		/// strings, so whichever field a caller picks fixes the exact casing it gets.
		/// </summary>
		public static StringAtom AbortProcClass;
		public static StringAtom TabCtrlGetItemRect;
		public static StringAtom ListViewSetCallbackMask;
		public static StringAtom ColorAdjustRedGamma;
		public static StringAtom TreeViewGetItem;
		public static StringAtom ByHandleFileInformation;
		public static StringAtom ImageListMerge;
		public static StringAtom AdvapiSetThreadToken;
		public static StringAtom ListViewGetItemText;
		public static StringAtom MonthCalGetSelRange;
		public static StringAtom TreeViewDeleteAllItems;
		/// <summary>
		/// The Name suffix does not mean the same case in the two enumeration-callback groups.
		/// CalInfoEnumProc holds lower-case calinfo_enumproc and CalInfoEnumProcName holds
		/// upper-case CALINFO_ENUMPROC. CodePageEnumProc is the reverse: it holds upper-case
		/// CODEPAGE_ENUMPROC, and CodePageEnumProcName holds lower-case codepage_enumproc. Read the
		/// literal before choosing one of these fields.
		/// </summary>
		public static StringAtom CalInfoEnumProc;
		public static StringAtom CodePageEnumProc;
		public static StringAtom DateTimeSetFormat;
		/// <summary>
		/// FlagsMask holds dwMask, a mask member name, not a flags name. Together with dwEffects,
		/// yHeight, yOffset, crTextColor, bCharSet, bPitchAndFamily, szFaceName and cbSize, it
		/// matches the members of the Win32 CHARFORMAT structure. CharFormatStructure and
		/// CharFormatAStructure hold the structure names.
		/// </summary>
		public static StringAtom FlagsMask;
		public static StringAtom MonthCalGetMonthRange;
		public static StringAtom DrawStatusText;
		public static StringAtom ShowHideMenuControl;
		public static StringAtom ListViewSetItemPosition;
		/// <summary>
		/// ToKeyword and FromKeyword hold the plain words to and from, which are the two member
		/// names of the Win32 COLORMAP structure named by ColorMapStructure. The field names call
		/// them keywords, but the literals are just those words with no prefix.
		/// </summary>
		public static StringAtom ToKeyword;
		public static StringAtom TempClientCreateStruct;
		public static StringAtom ColorAdjustGreenGamma;
		public static StringAtom AdvapiDeregisterEventSource;
		/// <summary>
		/// CIE colour atoms come in two forms. CieXyzX, CieXyzY and CieXyzZ hold the bare ciexyzX,
		/// ciexyzY and ciexyzZ members of CIEXYZ. The Red, Green and Blue fields join ciexyzRed_,
		/// ciexyzGreen_ or ciexyzBlue_ to those same names, giving one atom per CIEXYZTRIPLE member
		/// and coordinate; for example, CieXyzGreenZ holds ciexyzGreen_ciexyzZ.
		/// </summary>
		public static StringAtom CieXyzGreenX;
		public static StringAtom ColorSchemeStructure;
		public static StringAtom CieXyzGreenZ;
		/// <summary>
		/// Bitmap member atoms come from three families told apart by prefix. The bm prefix is for
		/// BITMAP, bi for BITMAPINFOHEADER, and bc for BITMAPCOREHEADER (the CoreBitmap fields).
		/// The field names do not follow the prefixes: BitmapPlanes holds bmPlanes while
		/// BitmapPlanesHeader holds biPlanes, and BitmapWidth holds biWidth while BitmapRawWidth
		/// holds bmWidth.
		/// </summary>
		public static StringAtom BitmapType;
		/// <summary>
		/// SizeMin and SizeMax hold nSizeMin and nSizeMax. With FontType (nFontType), StylePointer
		/// (lpszStyle), PointSize (iPointSize), LogFontPointer (lpLogFont), DeviceContextHandle
		/// (hDC) and RgbColors (rgbColors), they match members of the Win32 CHOOSEFONT structure
		/// named by ChooseFontStructure.
		/// </summary>
		public static StringAtom SizeMin;
		public static StringAtom TreeViewGetFirstVisible;
		public static StringAtom AdvapiCreateProcessAsUser;
		public static StringAtom TabCtrlSetToolTips;
		public static StringAtom DateTimeSetMonthCalFont;
		/// <summary>
		/// ItemIndex holds iItem. With MaskValue (mask), TextPointer (pszText), TextMaxLength
		/// (cchTextMax), ImageIndex, SelectedImageIndex, OverlayIndex and IndentValue, it matches
		/// the members of COMBOBOXEXITEM. MaskValue's bare mask is distinct from FlagsMask's
		/// dwMask.
		/// </summary>
		public static StringAtom ItemIndex;
		public static StringAtom AdvapiCryptDestroyHash;
		/// <summary>
		/// Three flag-like atoms differ. Flags holds dwFlags, FlagsField holds Flags with no
		/// prefix, and FlagsMask holds dwMask. The unprefixed Flags is the member name CHOOSECOLOR
		/// and CHOOSEFONT use, while dwFlags is the one in ACCESSTIMEOUT, so the field name alone
		/// does not tell which structure an atom fits.
		/// </summary>
		public static StringAtom Flags;
		public static StringAtom ListViewGetItemSpacing;
		public static StringAtom ListViewSetHotItem;
		public static StringAtom FileHeaderType;
		public static StringAtom ImageListDestroy;
		public static StringAtom CallbackMessage;
		/// <summary>
		/// RectRight, RectLeft, RectTop and RectBottom hold rc_right, rc_left, rc_top and
		/// rc_bottom. These are the rc member of APPBARDATA flattened as rc_ plus the RECT side
		/// name, the same outer_inner joining used for the bmiHeader_ and ftCreationTime_ atoms.
		/// </summary>
		public static StringAtom RectRight;
		public static StringAtom FontSignatureCsb;
		public static StringAtom CieXyzGreenY;
		public static StringAtom AdvapiGetCurrentHwProfile;
		public static StringAtom MonthCalSetMonthDelta;
		public static StringAtom ListViewSetItemCount;
		/// <summary>
		/// Comctl32LibraryName and AdvapiLibraryName hold the bare library names Comctl32 and
		/// Advapi32. This is the same text that comes before the dot in the qualified function
		/// atoms, and it carries no .dll extension.
		/// </summary>
		public static StringAtom Comctl32LibraryName;
		/// <summary>
		/// The BitmapInfoHeader fields hold bmiHeader_ plus a bi member name, reaching
		/// BITMAPINFOHEADER through the bmiHeader member of BITMAPINFO. Each has a bare
		/// counterpart; for example, BitmapInfoHeaderWidth holds bmiHeader_biWidth and BitmapWidth
		/// holds biWidth.
		/// </summary>
		public static StringAtom BitmapInfoHeaderXPelsPerMeter;
		public static StringAtom ListViewInsertItem;
		public static StringAtom HeaderDeleteItem;
		/// <summary>
		/// ColorAdjustSize and the other ColorAdjust fields hold ca-prefixed names matching the
		/// members of the Win32 COLORADJUSTMENT structure, from caSize and caFlags through the
		/// three gammas, reference black and white, contrast, brightness, colourfulness and
		/// caRedGreenTint.
		/// </summary>
		public static StringAtom ColorAdjustSize;
		public static StringAtom AdvapiClearEventLog;
		/// <summary>
		/// CharRangeStructure holds CHARRANGE, whose two members cpMin and cpMax are held by
		/// RangeMin and RangeMax.
		/// </summary>
		public static StringAtom CharRangeStructure;
		public static StringAtom AdvapiCryptDeriveKey;
		public static StringAtom DateTimeGetMonthCalFont;
		public static StringAtom DateTimeSetSystemTime;
		public static StringAtom HeaderCreateDragImage;
		public static StringAtom TabCtrlGetItem;
		public static StringAtom RectLeft;
		public static StringAtom TreeViewEditLabel;
		public static StringAtom TreeViewGetCount;
		public static StringAtom AdvapiGetNumberOfEventLogRecords;
		public static StringAtom AbortProc;
		public static StringAtom BitmapWidth;
		public static StringAtom FontType;
		public static StringAtom CodePageEnumProcClass;
		public static StringAtom FileAttributes;
		public static StringAtom ListViewGetOrigin;
		public static StringAtom TreeViewGetItemRect;
		public static StringAtom BitmapInfoHeaderClrImportant;
		/// <summary>
		/// WindowMenuHandle holds hWindowMenu, and FirstChildId holds idFirstChild. These are the
		/// two members of the Win32 CLIENTCREATESTRUCT structure named by
		/// ClientCreateStructStructure. The lower-case temp_clientcreatestruct in
		/// TempClientCreateStruct is a different string from that structure name.
		/// </summary>
		public static StringAtom WindowMenuHandle;
		public static StringAtom AdvapiCryptSetProvParam;
		public static StringAtom SupportFlags;
		public static StringAtom ListViewApproximateViewRect;
		public static StringAtom TabCtrlSetImageList;
		public static StringAtom ListViewEnsureVisible;
		public static StringAtom TreeViewGetNextVisible;
		public static StringAtom AdvapiBackupEventLog;
		public static StringAtom ListViewSetWorkArea;
		public static StringAtom AdvapiReportEvent;
		public static StringAtom ListViewGetItemState;
		/// <summary>
		/// FileSizeLow and FileSizeHigh hold separate atoms for the two 32-bit halves of the file
		/// size in BY_HANDLE_FILE_INFORMATION. FileIndexLow and FileIndexHigh do the same for the
		/// file index. Its three FILETIME members are flattened into ftCreationTime_,
		/// ftLastAccessTime_ and ftLastWriteTime_ followed by dwLowDateTime or dwHighDateTime.
		/// </summary>
		public static StringAtom FileSizeLow;
		public static StringAtom ListViewGetNextItem;
		public static StringAtom InstanceHandle;
		public static StringAtom RgbColors;
		public static StringAtom ListViewDeleteColumn;
		public static StringAtom Comctl32InitCommonControls;
		public static StringAtom AbcFloatStructure;
		public static StringAtom BitmapInfoStructure;
		public static StringAtom TreeViewSelectSetFirstVisible;
		public static StringAtom TreeViewSelectDropTarget;
		public static StringAtom ListViewGetExtendedStyle;
		public static StringAtom BitmapSizeImage;
		public static StringAtom ListViewSetColumn;
		public static StringAtom BitmapInfoHeaderHeight;
		public static StringAtom ListViewGetCountPerPage;
		public static StringAtom BitmapInfoHeaderStructure;
		public static StringAtom ListViewGetItem;
		public static StringAtom AdvapiCryptCreateHash;
		public static StringAtom ImageListCopy;
		public static StringAtom ListViewCreateDragImage;
		public static StringAtom AdvapiLogonUser;
		public static StringAtom BitmapHeight;
		/// <summary>
		/// Technology holds wTechnology. With MidVersion (wMid), ProductId (wPid), DriverVersion
		/// (vDriverVersion), ProductName (szPname), Reserved1 (wReserved1) and SupportFlags
		/// (dwSupport), it matches the members of the Win32 AUXCAPS structure. MidVersion holds
		/// wMid, not any version member.
		/// </summary>
		public static StringAtom Technology;
		public static StringAtom ColorAdjustContrast;
		public static StringAtom TabCtrlSetItemSize;
		public static StringAtom DateTimeSetRange;
		public static StringAtom ListViewSetBkColor;
		public static StringAtom TreeViewGetEditControl;
		public static StringAtom DateTimeGetSystemTime;
		public static StringAtom StructSize;
		public static StringAtom AdvapiCryptAcquireContext;
		/// <summary>
		/// AbcA, AbcB and AbcC hold abcA, abcB and abcC, the members of ABC. AbcfA, AbcfB and AbcfC
		/// hold abcfA, abcfB and abcfC, the members of ABCFLOAT. The f distinguishes the two
		/// families.
		/// </summary>
		public static StringAtom AbcA;
		public static StringAtom AdvapiImpersonateLoggedOnUser;
		public static StringAtom AbcC;
		/// <summary>
		/// Reserved1 holds wReserved1 from AUXCAPS. It is unrelated to FileHeaderReserved1 and
		/// FileHeaderReserved2, which hold the bfReserved1 and bfReserved2 members of
		/// BITMAPFILEHEADER.
		/// </summary>
		public static StringAtom Reserved1;
		public static StringAtom TabCtrlSetCurSel;
		public static StringAtom AdvapiCryptEncrypt;
		public static StringAtom Edge;
		public static StringAtom CieXyzBlueX;
		public static StringAtom CieXyzBlueY;
		public static StringAtom CieXyzBlueZ;
		public static StringAtom MonthCalSetMaxSelCount;
		public static StringAtom TabCtrlInsertItem;
		/// <summary>
		/// Bit-count atoms exist in four forms. BitmapBitsPerPixel holds bmBitsPixel,
		/// BitmapBitCount holds biBitCount, CoreBitmapBitCount holds bcBitCount, and
		/// BitmapInfoHeaderBitCount holds bmiHeader_biBitCount. Pick by the structure and path
		/// being named.
		/// </summary>
		public static StringAtom BitmapBitsPerPixel;
		public static StringAtom TreeViewGetDropHighlight;
		public static StringAtom TreeViewExpand;
		public static StringAtom CoreBitmapHeight;
		public static StringAtom AuxCapsStructure;
		public static StringAtom ListViewGetEditControl;
		public static StringAtom FileIndexLow;
		public static StringAtom ListViewScroll;
		public static StringAtom HeaderSetHotDivider;
		public static StringAtom FromKeyword;
		public static StringAtom BitmapPlanes;
		public static StringAtom TreeViewInsertItem;
		public static StringAtom DrawInsert;
		public static StringAtom BitmapFileHeaderStructure;
		public static StringAtom TreeViewGetParent;
		public static StringAtom BitmapInfoHeaderSizeImage;
		public static StringAtom Comctl32InitCommonControlsEx;
		public static StringAtom AdvapiGetOldestEventLogRecord;
		public static StringAtom ImageListDragShowNoLock;
		public static StringAtom BitmapInfoHeaderBitCount;
		public static StringAtom AccessTimeoutStructure;
		public static StringAtom AdvapiCryptGetHashParam;
		public static StringAtom ImageListRemove;
		public static StringAtom TreeViewSelect;
		public static StringAtom ComboBoxExItemStructure;
		public static StringAtom HeaderSetOrderArray;
		public static StringAtom FaceName;
		public static StringAtom ListViewGetColumnWidth;
		public static StringAtom ImageListSetBkColor;
		public static StringAtom ImageListSetDragCursorImage;
		public static StringAtom TabCtrlDeleteAllItems;
		public static StringAtom MonthCalGetRange;
		/// <summary>
		/// CharSetInfoStructure holds CHARSETINFO. Its members are held by CharSetIdentifier
		/// (ciCharset) and CharSetAnsiCodePage (ciACP). Its fs member, a FONTSIGNATURE, is
		/// flattened into FontSignatureUsb and FontSignatureCsb as fs_fsUsb and fs_fsCsb.
		/// </summary>
		public static StringAtom CharSetInfoStructure;
		public static StringAtom ListViewGetTextBkColor;
		public static StringAtom LastWriteTimeHigh;
		public static StringAtom AdvapiCryptHashData;
		public static StringAtom MonthCalSetDayState;
		public static StringAtom BitmapCompression;
		public static StringAtom TreeViewGetNextItem;
		public static StringAtom ImageListReplaceIcon;
		public static StringAtom AdvapiCryptGenKey;
		public static StringAtom TreeViewGetPrevSibling;
		public static StringAtom ColorAdjustmentStructure;
		public static StringAtom TreeViewEnsureVisible;
		public static StringAtom BitmapInfoHeaderYPelsPerMeter;
		public static StringAtom ListViewGetItemCount;
		public static StringAtom ListViewGetViewRect;
		public static StringAtom TabCtrlRemoveImage;
		public static StringAtom MonthCalGetFirstDayOfWeek;
		public static StringAtom MonthCalGetCurSel;
		public static StringAtom NumberOfLinks;
		public static StringAtom CieXyzTripleStructure;
		public static StringAtom TreeViewSetItem;
		public static StringAtom RgbResult;
		public static StringAtom TextMaxLength;
		public static StringAtom TreeViewSortChildrenCallback;
		public static StringAtom ColorAdjustReferenceBlack;
		public static StringAtom BitmapInfoHeaderSize;
		public static StringAtom OwnerWindowHandle;
		public static StringAtom SelectedImageIndex;
		public static StringAtom ListViewSetExtendedStyle;
		public static StringAtom ListViewSetItemPosition32;
		public static StringAtom CoreBitmapPlanes;
		public static StringAtom AdvapiGetUserName;
		public static StringAtom Comctl32CreateUpDownControl;
		public static StringAtom TabCtrlDeselectAll;
		public static StringAtom BitmapColorsUsed;
		public static StringAtom TreeViewDeleteItem;
		public static StringAtom ListViewGetHeader;
		public static StringAtom BitmapInfoHeaderWidth;
		public static StringAtom ListViewEditLabel;
		public static StringAtom BroadcastSysMsgStructure;
		public static StringAtom ColorMapStructure;
		public static StringAtom LastAccessTimeHigh;
		public static StringAtom TreeViewCreateDragImage;
		public static StringAtom ImageListDragLeave;
		public static StringAtom ImageListDragMove;
		public static StringAtom ListViewSortItems;
		public static StringAtom AdvapiCryptDestroyKey;
		public static StringAtom AdvapiIsTextUnicode;
		public static StringAtom Comctl32MenuHelp;
		public static StringAtom FileHeaderReserved1;
		public static StringAtom FileHeaderReserved2;
		public static StringAtom ColorAdjustBrightness;
		public static StringAtom TreeViewSortChildren;
		public static StringAtom AdvapiCryptGetKeyParam;
		public static StringAtom ImageListDraw;
		public static StringAtom ListViewGetHotItem;
		public static StringAtom ColorAdjustRedGreenTint;
		public static StringAtom AdvapiOpenEventLog;
		public static StringAtom BitmapCoreHeaderStructure;
		public static StringAtom ListViewDeleteItem;
		public static StringAtom AdvapiCryptSignHash;
		public static StringAtom MonthCalSetSelRange;
		public static StringAtom MonthCalGetMonthDelta;
		public static StringAtom BitmapYPelsPerMeter;
		public static StringAtom HeaderGetItem;
		public static StringAtom AbcfC;
		public static StringAtom Comctl32CreateToolbarEx;
		public static StringAtom AdvapiCryptReleaseContext;
		public static StringAtom CharSetAnsiCodePage;
		public static StringAtom TabCtrlGetItemCount;
		public static StringAtom TabCtrlGetRowCount;
		public static StringAtom MonthCalSetFirstDayOfWeek;
		public static StringAtom BitmapColorsGreen;
		public static StringAtom ImageListEndDrag;
		public static StringAtom RangeMin;
		public static StringAtom PitchAndFamily;
		public static StringAtom ListViewSetItem;
		public static StringAtom RectTop;
		/// <summary>
		/// The Raw prefix in BitmapRawHeight and BitmapRawWidth marks the bm-prefixed BITMAP
		/// members bmHeight and bmWidth. This separates them from BitmapHeight and BitmapWidth,
		/// which hold the bi-prefixed header names.
		/// </summary>
		public static StringAtom BitmapRawHeight;
		public static StringAtom ListViewGetStringWidth;
		public static StringAtom ImageListDragEnter;
		public static StringAtom TreeViewGetIndent;
		public static StringAtom BitmapPlanesHeader;
		public static StringAtom DateTimeSetMonthCalColor;
		public static StringAtom CoreBitmapWidth;
		/// <summary>
		/// ProductName holds szPname, the AUXCAPS product-name member, exactly as spelled. The
		/// field name expands it, but any comparison uses the literal.
		/// </summary>
		public static StringAtom ProductName;
		public static StringAtom ColorAdjustReferenceWhite;
		public static StringAtom HeaderGetOrderArray;
		public static StringAtom TabCtrlGetToolTips;
		public static StringAtom TreeViewGetChild;
		public static StringAtom TreeViewGetVisibleCount;
		public static StringAtom UiMessage;
		public static StringAtom TreeViewHitTest;
		public static StringAtom AdvapiCryptExportKey;
		public static StringAtom MonthCalHitTest;
		public static StringAtom MidVersion;
		public static StringAtom YOffset;
		public static StringAtom AdvapiCryptSetHashParam;
		public static StringAtom AdvapiCryptHashSessionKey;
		public static StringAtom TabCtrlGetImageList;
		public static StringAtom BitmapColorsReserved;
		public static StringAtom FlagsField;
		public static StringAtom ColorAdjustBlueGamma;
		public static StringAtom TabCtrlSetItem;
		public static StringAtom TabCtrlSetCurFocus;
		public static StringAtom CalInfoEnumProcName;
		public static StringAtom CalInfoEnumProcClass;
		public static StringAtom ImageListGetIconSize;
		public static StringAtom ListViewSetHotCursor;
		public static StringAtom Comctl32TrackMouseEvent;
		public static StringAtom ListViewInsertColumn;
		public static StringAtom CreationTimeHigh;
		public static StringAtom TabCtrlSetPadding;
		public static StringAtom AdvapiCryptSetProvider;
		public static StringAtom TemplateNamePointer;
		public static StringAtom DateTimeGetRange;
		public static StringAtom CharFormatStructure;
		public static StringAtom ImageListAddMasked;
		public static StringAtom LogFontPointer;
		public static StringAtom CommandName;
		public static StringAtom ListViewGetItemPosition;
		public static StringAtom FileSizeHigh;
		public static StringAtom ListViewHitTest;
		public static StringAtom Comctl32DestroyPropertySheetPage;
		public static StringAtom CoreBitmapSize;
		public static StringAtom ListViewSetTextBkColor;
		public static StringAtom AbcfB;
		public static StringAtom AbcfA;
		public static StringAtom FirstChildId;
		/// <summary>
		/// ButtonShadowColor and ButtonHighlightColor hold clrBtnShadow and clrBtnHighlight. With
		/// the dwSize atom in SizeDword, they match the members of the Win32 COLORSCHEME structure
		/// named by ColorSchemeStructure.
		/// </summary>
		public static StringAtom ButtonShadowColor;
		public static StringAtom Comctl32LBItemFromPt;
		public static StringAtom ChooseFontStructure;
		public static StringAtom ListViewGetItemRect;
		public static StringAtom BitmapBitCount;
		public static StringAtom StylePointer;
		public static StringAtom BitmapSize;
		public static StringAtom TabCtrlSetItemExtra;
		public static StringAtom FileHeaderOffBits;
		public static StringAtom TabCtrlGetCurSel;
		public static StringAtom ListViewSetItemText;
		public static StringAtom TreeViewGetSelection;
		public static StringAtom ListViewGetBkColor;
		public static StringAtom CieXyzX;
		public static StringAtom AdvapiRegisterEventSource;
		public static StringAtom CieXyzZ;
		public static StringAtom LastAccessTimeLow;
		public static StringAtom ImageListGetImageInfo;
		public static StringAtom TabCtrlSetMinTabWidth;
		public static StringAtom HeaderGetItemRect;
		public static StringAtom TreeViewSelectItem;
		public static StringAtom ColorAdjustColorfulness;
		public static StringAtom CoreBitmapBitCount;
		public static StringAtom ListViewDeleteAllItems;
		public static StringAtom HeaderOrderToIndex;
		/// <summary>
		/// VirtualFlags holds fVirt. Together with KeyName (key) and CommandName (cmd), it matches
		/// the three members of the Win32 ACCEL structure named by AcceleratorStructure. That is
		/// why key and cmd appear here as plain unprefixed words.
		/// </summary>
		public static StringAtom VirtualFlags;
		public static StringAtom AdvapiOpenBackupEventLog;
		public static StringAtom MonthCalSetRange;
		public static StringAtom ListViewSetImageList;
		public static StringAtom MonthCalGetMinReqRect;
		public static StringAtom CieXyzStructure;
		public static StringAtom FileHeaderSize;
		public static StringAtom CharSetIdentifier;
		public static StringAtom ListViewGetSubItemHitTest;
		public static StringAtom BitmapInfoHeaderClrUsed;
		public static StringAtom KeyName;
		public static StringAtom BitmapStructure;
		public static StringAtom BitmapInfo256Structure;
		public static StringAtom ListViewGetHotCursor;
		public static StringAtom AdvapiLibraryName;
		public static StringAtom ImageListGetIcon;
		public static StringAtom Comctl32MakeDragList;
		public static StringAtom ListViewGetISearchString;
		public static StringAtom Comctl32CreateMappedBitmap;
		public static StringAtom TabCtrlGetCurFocus;
		public static StringAtom CallbackName;
		public static StringAtom AdvapiCryptVerifySignature;
		public static StringAtom ListViewArrange;
		public static StringAtom ButtonHighlightColor;
		public static StringAtom ListViewSetColumnOrderArray;
		public static StringAtom AdvapiCryptDecrypt;
		public static StringAtom ImageIndex;
		/// <summary>
		/// Structure-size members are spelled differently per structure, and each spelling has its
		/// own atom. StructSizeBytes holds cbSize, StructSize holds lStructSize and SizeDword holds
		/// dwSize. The bitmap fields BitmapSize, CoreBitmapSize and FileHeaderSize hold biSize,
		/// bcSize and bfSize.
		/// </summary>
		public static StringAtom StructSizeBytes;
		public static StringAtom ListViewSetItemState;
		public static StringAtom AbortProcName;
		public static StringAtom SizeMax;
		public static StringAtom AbcB;
		public static StringAtom TextColor;
		public static StringAtom AdvapiDuplicateTokenEx;
		public static StringAtom MonthCalSetColor;
		public static StringAtom TreeViewSetIndent;
		public static StringAtom ColorAdjustFlags;
		public static StringAtom ListViewRedrawItems;
		public static StringAtom Comctl32AnimateCreate;
		public static StringAtom AdvapiNotifyChangeEventLog;
		public static StringAtom ListViewSetColumnWidth;
		public static StringAtom ProductId;
		public static StringAtom MessageLParam;
		public static StringAtom DateTimeGetMonthCalColor;
		public static StringAtom ImageListSetOverlayImage;
		public static StringAtom MonthCalGetColor;
		public static StringAtom IndentValue;
		public static StringAtom AdvapiCryptGetProvParam;
		public static StringAtom RangeMax;
		public static StringAtom MissingAlignmentMarker;
		public static StringAtom HeaderGetImageList;
		public static StringAtom ImageListGetBkColor;
		public static StringAtom CodePageEnumProcName;
		public static StringAtom YHeight;
		/// <summary>
		/// AnimationInfoStructure holds ANIMATIONINFO, whose members cbSize and iMinAnimate are
		/// held by StructSizeBytes and MinAnimate.
		/// </summary>
		public static StringAtom AnimationInfoStructure;
		public static StringAtom FileIndexHigh;
		public static StringAtom LastWriteTimeLow;
		public static StringAtom HeaderSetImageList;
		public static StringAtom RectBottom;
		public static StringAtom CreationTimeLow;
		public static StringAtom BitmapInfoHeaderPlanes;
		public static StringAtom MonthCalGetToday;
		public static StringAtom TreeViewGetRoot;
		public static StringAtom TreeViewGetISearchString;
		public static StringAtom SizeDword;
		public static StringAtom OverlayIndex;
		public static StringAtom CieXyzRedY;
		public static StringAtom AdvapiCloseEventLog;
		public static StringAtom ListViewGetCallbackMask;
		public static StringAtom ListViewGetColumnOrderArray;
		public static StringAtom AdvapiCryptGenRandom;
		public static StringAtom Comctl32GetEffectiveClientRect;
		public static StringAtom ColorAdjustIlluminantIndex;
		public static StringAtom CieXyzY;
		public static StringAtom ListViewGetSubItemRect;
		/// <summary>
		/// AppBarDataStructure holds APPBARDATA. Its members are held by StructSizeBytes,
		/// WindowHandle (hWnd), CallbackMessage (uCallbackMessage), Edge (uEdge), the four rc_ Rect
		/// fields and MessageLParam.
		/// </summary>
		public static StringAtom AppBarDataStructure;
		public static StringAtom AdvapiCryptImportKey;
		public static StringAtom HeaderInsertItem;
		public static StringAtom TextPointer;
		public static StringAtom BitmapColorsBlue;
		public static StringAtom TreeViewSetImageList;
		public static StringAtom BitmapBits;
		public static StringAtom DateTimeGetMonthCal;
		public static StringAtom ImageListCreate;
		public static StringAtom AdvapiCryptSetKeyParam;
		public static StringAtom BitmapColorsRed;
		public static StringAtom TreeViewGetImageList;
		public static StringAtom AdvapiCryptGetUserKey;
		public static StringAtom CharFormatAStructure;
		public static StringAtom ImageListBeginDrag;
		public static StringAtom TreeViewGetPrevVisible;
		public static StringAtom TreeViewEndEditLabelNow;
		public static StringAtom ImageListSetIconSize;
		public static StringAtom PointSize;
		public static StringAtom MaskValue;
		public static StringAtom BitmapInfoHeaderCompression;
		public static StringAtom ListViewGetCheckState;
		public static StringAtom ImageListGetImageCount;
		public static StringAtom ListViewUpdate;
		public static StringAtom TabCtrlDeleteItem;
		public static StringAtom ImageListReplace;
		public static StringAtom FontSignatureUsb;
		public static StringAtom ListViewGetColumn;
		public static StringAtom ListViewSetTextColor;
		public static StringAtom CharSet;
		public static StringAtom ChooseColorStructure;
		public static StringAtom TreeViewGetNextSibling;
		public static StringAtom BitmapRawWidth;
		public static StringAtom BitmapWidthBytes;
		public static StringAtom ImageListGetDragImage;
		public static StringAtom VolumeSerialNumber;
		public static StringAtom Effects;
		public static StringAtom CieXyzRedX;
		public static StringAtom TabCtrlHitTest;
		public static StringAtom CieXyzRedZ;
		public static StringAtom HeaderLayout;
		public static StringAtom ImageListAdd;
		public static StringAtom MonthCalGetMaxSelCount;
		public static StringAtom MinAnimate;
		public static StringAtom ListViewGetSelectedCount;
		public static StringAtom HeaderGetItemCount;
		public static StringAtom MonthCalSetCurSel;
		public static StringAtom Comctl32CreateStatusWindow;
		public static StringAtom ClientCreateStructStructure;
		public static StringAtom WindowHandle;
		public static StringAtom ImageListSetImageCount;
		public static StringAtom ListViewGetTopIndex;
		public static StringAtom AbcStructure;
		public static StringAtom ListViewGetTextColor;
		/// <summary>
		/// BitmapColors holds bmiColors, and BitmapColorsRed, BitmapColorsGreen, BitmapColorsBlue
		/// and BitmapColorsReserved join it to the RGBQUAD member names, as in bmiColors_rgbRed.
		/// BitmapColorsImportant and BitmapColorsUsed are not in this group despite their names:
		/// they hold the header members biClrImportant and biClrUsed.
		/// </summary>
		public static StringAtom BitmapColors;
		/// <summary>
		/// The runtime runs this constructor at most once per application domain, before the first
		/// static field read. Every assignment is here rather than in field initializers, so no
		/// atom depends on another and declaration order does not matter; the assignments follow
		/// their own order. If a StringAtom constructor throws, the runtime reports a
		/// TypeInitializationException, and later uses of this type in the same domain throw it
		/// again.
		/// </summary>
		static NativeNameTable()
		{
			// Function atoms take the form Library.Function: Comctl32 or Advapi32 before the dot,
			// and the API spelling, underscores included, after it. For example, TabCtrlAdjustRect
			// holds Comctl32.TabCtrl_AdjustRect, keeping the underscore that the field name drops.
			TabCtrlAdjustRect = new StringAtom("Comctl32.TabCtrl_AdjustRect");
			ImageListLoadImage = new StringAtom("Comctl32.ImageList_LoadImage");
			CustomData = new StringAtom("lCustData");
			BitmapXPelsPerMeter = new StringAtom("biXPelsPerMeter");
			AdvapiReadEventLog = new StringAtom("Advapi32.ReadEventLog");
			DeviceContextHandle = new StringAtom("hDC");
			DriverVersion = new StringAtom("vDriverVersion");
			TimeOutMilliseconds = new StringAtom("iTimeOutMSec");
			HeaderSetItem = new StringAtom("Comctl32.Header_SetItem");
			ListViewGetImageList = new StringAtom("Comctl32.ListView_GetImageList");
			ListViewSetItemCountEx = new StringAtom("Comctl32.ListView_SetItemCountEx");
			ImageListDrawEx = new StringAtom("Comctl32.ImageList_DrawEx");
			HookProcPointer = new StringAtom("lpfnHook");
			MonthCalSetToday = new StringAtom("Comctl32.MonthCal_SetToday");
			ListViewSetIconSpacing = new StringAtom("Comctl32.ListView_SetIconSpacing");
			MessageWParam = new StringAtom("wParam");
			AcceleratorStructure = new StringAtom("ACCEL");
			BitmapColorsImportant = new StringAtom("biClrImportant");
			ListViewFindItem = new StringAtom("Comctl32.ListView_FindItem");
			CustomColorsPointer = new StringAtom("lpCustColors");
			AbortProcClass = new StringAtom("ABORTPROC_Class");
			TabCtrlGetItemRect = new StringAtom("Comctl32.TabCtrl_GetItemRect");
			ListViewSetCallbackMask = new StringAtom("Comctl32.ListView_SetCallbackMask");
			ColorAdjustRedGamma = new StringAtom("caRedGamma");
			TreeViewGetItem = new StringAtom("Comctl32.TreeView_GetItem");
			ByHandleFileInformation = new StringAtom("BY_HANDLE_FILE_INFORMATION");
			ImageListMerge = new StringAtom("Comctl32.ImageList_Merge");
			AdvapiSetThreadToken = new StringAtom("Advapi32.SetThreadToken");
			ListViewGetItemText = new StringAtom("Comctl32.ListView_GetItemText");
			MonthCalGetSelRange = new StringAtom("Comctl32.MonthCal_GetSelRange");
			TreeViewDeleteAllItems = new StringAtom("Comctl32.TreeView_DeleteAllItems");
			CalInfoEnumProc = new StringAtom("calinfo_enumproc");
			CodePageEnumProc = new StringAtom("CODEPAGE_ENUMPROC");
			DateTimeSetFormat = new StringAtom("Comctl32.DateTime_SetFormat");
			FlagsMask = new StringAtom("dwMask");
			MonthCalGetMonthRange = new StringAtom("Comctl32.MonthCal_GetMonthRange");
			DrawStatusText = new StringAtom("Comctl32.DrawStatusText");
			// ShowHideMenuControl holds the abbreviated API spelling ShowHideMenuCtl after the
			// Comctl32 prefix. The literal, not the longer field name, is the function name.
			ShowHideMenuControl = new StringAtom("Comctl32.ShowHideMenuCtl");
			ListViewSetItemPosition = new StringAtom("Comctl32.ListView_SetItemPosition");
			ToKeyword = new StringAtom("to");
			// This lower-case literal differs from the upper-case CLIENTCREATESTRUCT assigned to
			// ClientCreateStructStructure. The two atoms are not interchangeable.
			TempClientCreateStruct = new StringAtom("temp_clientcreatestruct");
			ColorAdjustGreenGamma = new StringAtom("caGreenGamma");
			AdvapiDeregisterEventSource = new StringAtom("Advapi32.DeregisterEventSource");
			CieXyzGreenX = new StringAtom("ciexyzGreen_ciexyzX");
			ColorSchemeStructure = new StringAtom("COLORSCHEME");
			CieXyzGreenZ = new StringAtom("ciexyzGreen_ciexyzZ");
			BitmapType = new StringAtom("bmType");
			SizeMin = new StringAtom("nSizeMin");
			TreeViewGetFirstVisible = new StringAtom("Comctl32.TreeView_GetFirstVisible");
			AdvapiCreateProcessAsUser = new StringAtom("Advapi32.CreateProcessAsUser");
			TabCtrlSetToolTips = new StringAtom("Comctl32.TabCtrl_SetToolTips");
			DateTimeSetMonthCalFont = new StringAtom("Comctl32.DateTime_SetMonthCalFont");
			ItemIndex = new StringAtom("iItem");
			AdvapiCryptDestroyHash = new StringAtom("Advapi32.CryptDestroyHash");
			Flags = new StringAtom("dwFlags");
			ListViewGetItemSpacing = new StringAtom("Comctl32.ListView_GetItemSpacing");
			ListViewSetHotItem = new StringAtom("Comctl32.ListView_SetHotItem");
			FileHeaderType = new StringAtom("bfType");
			ImageListDestroy = new StringAtom("Comctl32.ImageList_Destroy");
			CallbackMessage = new StringAtom("uCallbackMessage");
			RectRight = new StringAtom("rc_right");
			FontSignatureCsb = new StringAtom("fs_fsCsb");
			CieXyzGreenY = new StringAtom("ciexyzGreen_ciexyzY");
			AdvapiGetCurrentHwProfile = new StringAtom("Advapi32.GetCurrentHwProfile");
			MonthCalSetMonthDelta = new StringAtom("Comctl32.MonthCal_SetMonthDelta");
			ListViewSetItemCount = new StringAtom("Comctl32.ListView_SetItemCount");
			Comctl32LibraryName = new StringAtom("Comctl32");
			BitmapInfoHeaderXPelsPerMeter = new StringAtom("bmiHeader_biXPelsPerMeter");
			ListViewInsertItem = new StringAtom("Comctl32.ListView_InsertItem");
			HeaderDeleteItem = new StringAtom("Comctl32.Header_DeleteItem");
			ColorAdjustSize = new StringAtom("caSize");
			AdvapiClearEventLog = new StringAtom("Advapi32.ClearEventLog");
			CharRangeStructure = new StringAtom("CHARRANGE");
			AdvapiCryptDeriveKey = new StringAtom("Advapi32.CryptDeriveKey");
			DateTimeGetMonthCalFont = new StringAtom("Comctl32.DateTime_GetMonthCalFont");
			// The literal spells Systemtime with a lower-case t, unlike the field name
			// DateTimeSetSystemTime. DateTimeGetSystemTime below has the same spelling, so text
			// built from the field name would not equal these atoms.
			DateTimeSetSystemTime = new StringAtom("Comctl32.DateTime_SetSystemtime");
			HeaderCreateDragImage = new StringAtom("Comctl32.Header_CreateDragImage");
			TabCtrlGetItem = new StringAtom("Comctl32.TabCtrl_GetItem");
			RectLeft = new StringAtom("rc_left");
			TreeViewEditLabel = new StringAtom("Comctl32.TreeView_EditLabel");
			TreeViewGetCount = new StringAtom("Comctl32.TreeView_GetCount");
			AdvapiGetNumberOfEventLogRecords = new StringAtom("Advapi32.GetNumberOfEventLogRecords");
			AbortProc = new StringAtom("ABORTPROC");
			BitmapWidth = new StringAtom("biWidth");
			FontType = new StringAtom("nFontType");
			CodePageEnumProcClass = new StringAtom("CODEPAGE_ENUMPROC_Class");
			FileAttributes = new StringAtom("dwFileAttributes");
			ListViewGetOrigin = new StringAtom("Comctl32.ListView_GetOrigin");
			TreeViewGetItemRect = new StringAtom("Comctl32.TreeView_GetItemRect");
			BitmapInfoHeaderClrImportant = new StringAtom("bmiHeader_biClrImportant");
			WindowMenuHandle = new StringAtom("hWindowMenu");
			AdvapiCryptSetProvParam = new StringAtom("Advapi32.CryptSetProvParam");
			SupportFlags = new StringAtom("dwSupport");
			ListViewApproximateViewRect = new StringAtom("Comctl32.ListView_ApproximateViewRect");
			TabCtrlSetImageList = new StringAtom("Comctl32.TabCtrl_SetImageList");
			ListViewEnsureVisible = new StringAtom("Comctl32.ListView_EnsureVisible");
			TreeViewGetNextVisible = new StringAtom("Comctl32.TreeView_GetNextVisible");
			AdvapiBackupEventLog = new StringAtom("Advapi32.BackupEventLog");
			ListViewSetWorkArea = new StringAtom("Comctl32.ListView_SetWorkArea");
			AdvapiReportEvent = new StringAtom("Advapi32.ReportEvent");
			ListViewGetItemState = new StringAtom("Comctl32.ListView_GetItemState");
			FileSizeLow = new StringAtom("nFileSizeLow");
			ListViewGetNextItem = new StringAtom("Comctl32.ListView_GetNextItem");
			InstanceHandle = new StringAtom("hInstance");
			RgbColors = new StringAtom("rgbColors");
			ListViewDeleteColumn = new StringAtom("Comctl32.ListView_DeleteColumn");
			Comctl32InitCommonControls = new StringAtom("Comctl32.InitCommonControls");
			AbcFloatStructure = new StringAtom("ABCFLOAT");
			BitmapInfoStructure = new StringAtom("BITMAPINFO");
			TreeViewSelectSetFirstVisible = new StringAtom("Comctl32.TreeView_SelectSetFirstVisible");
			TreeViewSelectDropTarget = new StringAtom("Comctl32.TreeView_SelectDropTarget");
			// The literal uses the full name ListView_GetExtendedListViewStyle, which the field
			// name shortens to GetExtendedStyle. ListViewSetExtendedStyle likewise holds
			// ListView_SetExtendedListViewStyle.
			ListViewGetExtendedStyle = new StringAtom("Comctl32.ListView_GetExtendedListViewStyle");
			BitmapSizeImage = new StringAtom("biSizeImage");
			ListViewSetColumn = new StringAtom("Comctl32.ListView_SetColumn");
			BitmapInfoHeaderHeight = new StringAtom("bmiHeader_biHeight");
			ListViewGetCountPerPage = new StringAtom("Comctl32.ListView_GetCountPerPage");
			BitmapInfoHeaderStructure = new StringAtom("BITMAPINFOHEADER");
			ListViewGetItem = new StringAtom("Comctl32.ListView_GetItem");
			AdvapiCryptCreateHash = new StringAtom("Advapi32.CryptCreateHash");
			ImageListCopy = new StringAtom("Comctl32.ImageList_Copy");
			ListViewCreateDragImage = new StringAtom("Comctl32.ListView_CreateDragImage");
			AdvapiLogonUser = new StringAtom("Advapi32.LogonUser");
			BitmapHeight = new StringAtom("biHeight");
			Technology = new StringAtom("wTechnology");
			ColorAdjustContrast = new StringAtom("caContrast");
			TabCtrlSetItemSize = new StringAtom("Comctl32.TabCtrl_SetItemSize");
			DateTimeSetRange = new StringAtom("Comctl32.DateTime_SetRange");
			ListViewSetBkColor = new StringAtom("Comctl32.ListView_SetBkColor");
			TreeViewGetEditControl = new StringAtom("Comctl32.TreeView_GetEditControl");
			DateTimeGetSystemTime = new StringAtom("Comctl32.DateTime_GetSystemtime");
			StructSize = new StringAtom("lStructSize");
			AdvapiCryptAcquireContext = new StringAtom("Advapi32.CryptAcquireContext");
			AbcA = new StringAtom("abcA");
			AdvapiImpersonateLoggedOnUser = new StringAtom("Advapi32.ImpersonateLoggedOnUser");
			AbcC = new StringAtom("abcC");
			Reserved1 = new StringAtom("wReserved1");
			TabCtrlSetCurSel = new StringAtom("Comctl32.TabCtrl_SetCurSel");
			AdvapiCryptEncrypt = new StringAtom("Advapi32.CryptEncrypt");
			Edge = new StringAtom("uEdge");
			CieXyzBlueX = new StringAtom("ciexyzBlue_ciexyzX");
			CieXyzBlueY = new StringAtom("ciexyzBlue_ciexyzY");
			CieXyzBlueZ = new StringAtom("ciexyzBlue_ciexyzZ");
			MonthCalSetMaxSelCount = new StringAtom("Comctl32.MonthCal_SetMaxSelCount");
			TabCtrlInsertItem = new StringAtom("Comctl32.TabCtrl_InsertItem");
			BitmapBitsPerPixel = new StringAtom("bmBitsPixel");
			// The literal spells Hilight, not Highlight as in the field name, giving
			// Comctl32.TreeView_GetDropHilight.
			TreeViewGetDropHighlight = new StringAtom("Comctl32.TreeView_GetDropHilight");
			TreeViewExpand = new StringAtom("Comctl32.TreeView_Expand");
			CoreBitmapHeight = new StringAtom("bcHeight");
			AuxCapsStructure = new StringAtom("AUXCAPS");
			ListViewGetEditControl = new StringAtom("Comctl32.ListView_GetEditControl");
			FileIndexLow = new StringAtom("nFileIndexLow");
			ListViewScroll = new StringAtom("Comctl32.ListView_Scroll");
			HeaderSetHotDivider = new StringAtom("Comctl32.Header_SetHotDivider");
			FromKeyword = new StringAtom("from");
			BitmapPlanes = new StringAtom("bmPlanes");
			TreeViewInsertItem = new StringAtom("Comctl32.TreeView_InsertItem");
			DrawInsert = new StringAtom("Comctl32.DrawInsert");
			BitmapFileHeaderStructure = new StringAtom("BITMAPFILEHEADER");
			TreeViewGetParent = new StringAtom("Comctl32.TreeView_GetParent");
			BitmapInfoHeaderSizeImage = new StringAtom("bmiHeader_biSizeImage");
			Comctl32InitCommonControlsEx = new StringAtom("Comctl32.InitCommonControlsEx");
			AdvapiGetOldestEventLogRecord = new StringAtom("Advapi32.GetOldestEventLogRecord");
			// The literal ends in Nolock with a lower-case l, while the field name writes NoLock.
			ImageListDragShowNoLock = new StringAtom("Comctl32.ImageList_DragShowNolock");
			BitmapInfoHeaderBitCount = new StringAtom("bmiHeader_biBitCount");
			AccessTimeoutStructure = new StringAtom("ACCESSTIMEOUT");
			AdvapiCryptGetHashParam = new StringAtom("Advapi32.CryptGetHashParam");
			ImageListRemove = new StringAtom("Comctl32.ImageList_Remove");
			TreeViewSelect = new StringAtom("Comctl32.TreeView_Select");
			ComboBoxExItemStructure = new StringAtom("COMBOBOXEXITEM");
			HeaderSetOrderArray = new StringAtom("Comctl32.Header_SetOrderArray");
			FaceName = new StringAtom("szFaceName");
			ListViewGetColumnWidth = new StringAtom("Comctl32.ListView_GetColumnWidth");
			ImageListSetBkColor = new StringAtom("Comctl32.ImageList_SetBkColor");
			ImageListSetDragCursorImage = new StringAtom("Comctl32.ImageList_SetDragCursorImage");
			TabCtrlDeleteAllItems = new StringAtom("Comctl32.TabCtrl_DeleteAllItems");
			MonthCalGetRange = new StringAtom("Comctl32.MonthCal_GetRange");
			CharSetInfoStructure = new StringAtom("CHARSETINFO");
			ListViewGetTextBkColor = new StringAtom("Comctl32.ListView_GetTextBkColor");
			// This is the high half of the ftLastWriteTime member, joined as
			// ftLastWriteTime_dwHighDateTime. The low half is assigned separately to
			// LastWriteTimeLow, and the creation and last-access times follow the same two-atom
			// pattern.
			LastWriteTimeHigh = new StringAtom("ftLastWriteTime_dwHighDateTime");
			AdvapiCryptHashData = new StringAtom("Advapi32.CryptHashData");
			MonthCalSetDayState = new StringAtom("Comctl32.MonthCal_SetDayState");
			BitmapCompression = new StringAtom("biCompression");
			TreeViewGetNextItem = new StringAtom("Comctl32.TreeView_GetNextItem");
			ImageListReplaceIcon = new StringAtom("Comctl32.ImageList_ReplaceIcon");
			AdvapiCryptGenKey = new StringAtom("Advapi32.CryptGenKey");
			TreeViewGetPrevSibling = new StringAtom("Comctl32.TreeView_GetPrevSibling");
			ColorAdjustmentStructure = new StringAtom("COLORADJUSTMENT");
			TreeViewEnsureVisible = new StringAtom("Comctl32.TreeView_EnsureVisible");
			BitmapInfoHeaderYPelsPerMeter = new StringAtom("bmiHeader_biYPelsPerMeter");
			ListViewGetItemCount = new StringAtom("Comctl32.ListView_GetItemCount");
			ListViewGetViewRect = new StringAtom("Comctl32.ListView_GetViewRect");
			TabCtrlRemoveImage = new StringAtom("Comctl32.TabCtrl_RemoveImage");
			MonthCalGetFirstDayOfWeek = new StringAtom("Comctl32.MonthCal_GetFirstDayOfWeek");
			MonthCalGetCurSel = new StringAtom("Comctl32.MonthCal_GetCurSel");
			NumberOfLinks = new StringAtom("nNumberOfLinks");
			CieXyzTripleStructure = new StringAtom("CIEXYZTRIPLE");
			TreeViewSetItem = new StringAtom("Comctl32.TreeView_SetItem");
			RgbResult = new StringAtom("rgbResult");
			TextMaxLength = new StringAtom("cchTextMax");
			TreeViewSortChildrenCallback = new StringAtom("Comctl32.TreeView_SortChildrenCB");
			ColorAdjustReferenceBlack = new StringAtom("caReferenceBlack");
			BitmapInfoHeaderSize = new StringAtom("bmiHeader_biSize");
			OwnerWindowHandle = new StringAtom("hwndOwner");
			SelectedImageIndex = new StringAtom("iSelectedImage");
			ListViewSetExtendedStyle = new StringAtom("Comctl32.ListView_SetExtendedListViewStyle");
			ListViewSetItemPosition32 = new StringAtom("Comctl32.ListView_SetItemPosition32");
			CoreBitmapPlanes = new StringAtom("bcPlanes");
			AdvapiGetUserName = new StringAtom("Advapi32.GetUserName");
			Comctl32CreateUpDownControl = new StringAtom("Comctl32.CreateUpDownControl");
			TabCtrlDeselectAll = new StringAtom("Comctl32.TabCtrl_DeselectAll");
			BitmapColorsUsed = new StringAtom("biClrUsed");
			TreeViewDeleteItem = new StringAtom("Comctl32.TreeView_DeleteItem");
			ListViewGetHeader = new StringAtom("Comctl32.ListView_GetHeader");
			BitmapInfoHeaderWidth = new StringAtom("bmiHeader_biWidth");
			ListViewEditLabel = new StringAtom("Comctl32.ListView_EditLabel");
			BroadcastSysMsgStructure = new StringAtom("BROADCASTSYSMSG");
			ColorMapStructure = new StringAtom("COLORMAP");
			LastAccessTimeHigh = new StringAtom("ftLastAccessTime_dwHighDateTime");
			TreeViewCreateDragImage = new StringAtom("Comctl32.TreeView_CreateDragImage");
			ImageListDragLeave = new StringAtom("Comctl32.ImageList_DragLeave");
			ImageListDragMove = new StringAtom("Comctl32.ImageList_DragMove");
			ListViewSortItems = new StringAtom("Comctl32.ListView_SortItems");
			AdvapiCryptDestroyKey = new StringAtom("Advapi32.CryptDestroyKey");
			AdvapiIsTextUnicode = new StringAtom("Advapi32.IsTextUnicode");
			Comctl32MenuHelp = new StringAtom("Comctl32.MenuHelp");
			FileHeaderReserved1 = new StringAtom("bfReserved1");
			FileHeaderReserved2 = new StringAtom("bfReserved2");
			ColorAdjustBrightness = new StringAtom("caBrightness");
			TreeViewSortChildren = new StringAtom("Comctl32.TreeView_SortChildren");
			AdvapiCryptGetKeyParam = new StringAtom("Advapi32.CryptGetKeyParam");
			ImageListDraw = new StringAtom("Comctl32.ImageList_Draw");
			ListViewGetHotItem = new StringAtom("Comctl32.ListView_GetHotItem");
			ColorAdjustRedGreenTint = new StringAtom("caRedGreenTint");
			AdvapiOpenEventLog = new StringAtom("Advapi32.OpenEventLog");
			BitmapCoreHeaderStructure = new StringAtom("BITMAPCOREHEADER");
			ListViewDeleteItem = new StringAtom("Comctl32.ListView_DeleteItem");
			AdvapiCryptSignHash = new StringAtom("Advapi32.CryptSignHash");
			MonthCalSetSelRange = new StringAtom("Comctl32.MonthCal_SetSelRange");
			MonthCalGetMonthDelta = new StringAtom("Comctl32.MonthCal_GetMonthDelta");
			BitmapYPelsPerMeter = new StringAtom("biYPelsPerMeter");
			HeaderGetItem = new StringAtom("Comctl32.Header_GetItem");
			AbcfC = new StringAtom("abcfC");
			Comctl32CreateToolbarEx = new StringAtom("Comctl32.CreateToolbarEx");
			AdvapiCryptReleaseContext = new StringAtom("Advapi32.CryptReleaseContext");
			CharSetAnsiCodePage = new StringAtom("ciACP");
			TabCtrlGetItemCount = new StringAtom("Comctl32.TabCtrl_GetItemCount");
			TabCtrlGetRowCount = new StringAtom("Comctl32.TabCtrl_GetRowCount");
			MonthCalSetFirstDayOfWeek = new StringAtom("Comctl32.MonthCal_SetFirstDayOfWeek");
			// This is one of the bmiColors_ atoms, joining bmiColors to an RGBQUAD member name.
			// Red, blue and reserved follow the same joining, and the bare bmiColors is in
			// BitmapColors.
			BitmapColorsGreen = new StringAtom("bmiColors_rgbGreen");
			ImageListEndDrag = new StringAtom("Comctl32.ImageList_EndDrag");
			RangeMin = new StringAtom("cpMin");
			PitchAndFamily = new StringAtom("bPitchAndFamily");
			ListViewSetItem = new StringAtom("Comctl32.ListView_SetItem");
			RectTop = new StringAtom("rc_top");
			BitmapRawHeight = new StringAtom("bmHeight");
			ListViewGetStringWidth = new StringAtom("Comctl32.ListView_GetStringWidth");
			ImageListDragEnter = new StringAtom("Comctl32.ImageList_DragEnter");
			TreeViewGetIndent = new StringAtom("Comctl32.TreeView_GetIndent");
			BitmapPlanesHeader = new StringAtom("biPlanes");
			DateTimeSetMonthCalColor = new StringAtom("Comctl32.DateTime_SetMonthCalColor");
			CoreBitmapWidth = new StringAtom("bcWidth");
			ProductName = new StringAtom("szPname");
			ColorAdjustReferenceWhite = new StringAtom("caReferenceWhite");
			HeaderGetOrderArray = new StringAtom("Comctl32.Header_GetOrderArray");
			TabCtrlGetToolTips = new StringAtom("Comctl32.TabCtrl_GetToolTips");
			TreeViewGetChild = new StringAtom("Comctl32.TreeView_GetChild");
			TreeViewGetVisibleCount = new StringAtom("Comctl32.TreeView_GetVisibleCount");
			UiMessage = new StringAtom("uiMessage");
			TreeViewHitTest = new StringAtom("Comctl32.TreeView_HitTest");
			AdvapiCryptExportKey = new StringAtom("Advapi32.CryptExportKey");
			MonthCalHitTest = new StringAtom("Comctl32.MonthCal_HitTest");
			MidVersion = new StringAtom("wMid");
			YOffset = new StringAtom("yOffset");
			AdvapiCryptSetHashParam = new StringAtom("Advapi32.CryptSetHashParam");
			AdvapiCryptHashSessionKey = new StringAtom("Advapi32.CryptHashSessionKey");
			TabCtrlGetImageList = new StringAtom("Comctl32.TabCtrl_GetImageList");
			BitmapColorsReserved = new StringAtom("bmiColors_rgbReserved");
			// This is the unprefixed Flags used by CHOOSECOLOR and CHOOSEFONT, distinct from the
			// dwFlags literal assigned to the Flags field.
			FlagsField = new StringAtom("Flags");
			ColorAdjustBlueGamma = new StringAtom("caBlueGamma");
			TabCtrlSetItem = new StringAtom("Comctl32.TabCtrl_SetItem");
			TabCtrlSetCurFocus = new StringAtom("Comctl32.TabCtrl_SetCurFocus");
			CalInfoEnumProcName = new StringAtom("CALINFO_ENUMPROC");
			CalInfoEnumProcClass = new StringAtom("CALINFO_ENUMPROC_Class");
			ImageListGetIconSize = new StringAtom("Comctl32.ImageList_GetIconSize");
			ListViewSetHotCursor = new StringAtom("Comctl32.ListView_SetHotCursor");
			// The function part starts with an underscore, giving Comctl32._TrackMouseEvent. The
			// field name Comctl32TrackMouseEvent has no underscore.
			Comctl32TrackMouseEvent = new StringAtom("Comctl32._TrackMouseEvent");
			ListViewInsertColumn = new StringAtom("Comctl32.ListView_InsertColumn");
			CreationTimeHigh = new StringAtom("ftCreationTime_dwHighDateTime");
			TabCtrlSetPadding = new StringAtom("Comctl32.TabCtrl_SetPadding");
			AdvapiCryptSetProvider = new StringAtom("Advapi32.CryptSetProvider");
			TemplateNamePointer = new StringAtom("lpTemplateName");
			DateTimeGetRange = new StringAtom("Comctl32.DateTime_GetRange");
			CharFormatStructure = new StringAtom("CHARFORMAT");
			ImageListAddMasked = new StringAtom("Comctl32.ImageList_AddMasked");
			LogFontPointer = new StringAtom("lpLogFont");
			// CommandName, KeyName and CallbackName hold the lower-case plain words cmd, key and
			// callback. The first two are ACCEL member names, and none of the three carries a
			// prefix.
			CommandName = new StringAtom("cmd");
			ListViewGetItemPosition = new StringAtom("Comctl32.ListView_GetItemPosition");
			FileSizeHigh = new StringAtom("nFileSizeHigh");
			ListViewHitTest = new StringAtom("Comctl32.ListView_HitTest");
			Comctl32DestroyPropertySheetPage = new StringAtom("Comctl32.DestroyPropertySheetPage");
			CoreBitmapSize = new StringAtom("bcSize");
			ListViewSetTextBkColor = new StringAtom("Comctl32.ListView_SetTextBkColor");
			AbcfB = new StringAtom("abcfB");
			AbcfA = new StringAtom("abcfA");
			FirstChildId = new StringAtom("idFirstChild");
			ButtonShadowColor = new StringAtom("clrBtnShadow");
			Comctl32LBItemFromPt = new StringAtom("Comctl32.LBItemFromPt");
			ChooseFontStructure = new StringAtom("CHOOSEFONT");
			ListViewGetItemRect = new StringAtom("Comctl32.ListView_GetItemRect");
			BitmapBitCount = new StringAtom("biBitCount");
			StylePointer = new StringAtom("lpszStyle");
			BitmapSize = new StringAtom("biSize");
			TabCtrlSetItemExtra = new StringAtom("Comctl32.TabCtrl_SetItemExtra");
			// BITMAPFILEHEADER member atoms are bfType, bfSize, bfReserved1, bfReserved2 and this
			// one. The literal here has a longer leading part than the other bf names, so match it
			// exactly as written.
			FileHeaderOffBits = new StringAtom("aabfOffBits");
			TabCtrlGetCurSel = new StringAtom("Comctl32.TabCtrl_GetCurSel");
			ListViewSetItemText = new StringAtom("Comctl32.ListView_SetItemText");
			TreeViewGetSelection = new StringAtom("Comctl32.TreeView_GetSelection");
			ListViewGetBkColor = new StringAtom("Comctl32.ListView_GetBkColor");
			CieXyzX = new StringAtom("ciexyzX");
			AdvapiRegisterEventSource = new StringAtom("Advapi32.RegisterEventSource");
			CieXyzZ = new StringAtom("ciexyzZ");
			LastAccessTimeLow = new StringAtom("ftLastAccessTime_dwLowDateTime");
			ImageListGetImageInfo = new StringAtom("Comctl32.ImageList_GetImageInfo");
			TabCtrlSetMinTabWidth = new StringAtom("Comctl32.TabCtrl_SetMinTabWidth");
			HeaderGetItemRect = new StringAtom("Comctl32.Header_GetItemRect");
			TreeViewSelectItem = new StringAtom("Comctl32.TreeView_SelectItem");
			ColorAdjustColorfulness = new StringAtom("caColorfulness");
			CoreBitmapBitCount = new StringAtom("bcBitCount");
			ListViewDeleteAllItems = new StringAtom("Comctl32.ListView_DeleteAllItems");
			HeaderOrderToIndex = new StringAtom("Comctl32.Header_OrderToIndex");
			VirtualFlags = new StringAtom("fVirt");
			AdvapiOpenBackupEventLog = new StringAtom("Advapi32.OpenBackupEventLog");
			MonthCalSetRange = new StringAtom("Comctl32.MonthCal_SetRange");
			ListViewSetImageList = new StringAtom("Comctl32.ListView_SetImageList");
			MonthCalGetMinReqRect = new StringAtom("Comctl32.MonthCal_GetMinReqRect");
			CieXyzStructure = new StringAtom("CIEXYZ");
			FileHeaderSize = new StringAtom("bfSize");
			CharSetIdentifier = new StringAtom("ciCharset");
			ListViewGetSubItemHitTest = new StringAtom("Comctl32.ListView_GetSubItemHitTest");
			BitmapInfoHeaderClrUsed = new StringAtom("bmiHeader_biClrUsed");
			KeyName = new StringAtom("key");
			BitmapStructure = new StringAtom("BITMAP");
			BitmapInfo256Structure = new StringAtom("BITMAPINFO256");
			ListViewGetHotCursor = new StringAtom("Comctl32.ListView_GetHotCursor");
			AdvapiLibraryName = new StringAtom("Advapi32");
			ImageListGetIcon = new StringAtom("Comctl32.ImageList_GetIcon");
			Comctl32MakeDragList = new StringAtom("Comctl32.MakeDragList");
			ListViewGetISearchString = new StringAtom("Comctl32.ListView_GetISearchString");
			Comctl32CreateMappedBitmap = new StringAtom("Comctl32.CreateMappedBitmap");
			TabCtrlGetCurFocus = new StringAtom("Comctl32.TabCtrl_GetCurFocus");
			CallbackName = new StringAtom("callback");
			AdvapiCryptVerifySignature = new StringAtom("Advapi32.CryptVerifySignature");
			ListViewArrange = new StringAtom("Comctl32.ListView_Arrange");
			ButtonHighlightColor = new StringAtom("clrBtnHighlight");
			ListViewSetColumnOrderArray = new StringAtom("Comctl32.ListView_SetColumnOrderArray");
			AdvapiCryptDecrypt = new StringAtom("Advapi32.CryptDecrypt");
			ImageIndex = new StringAtom("iImage");
			StructSizeBytes = new StringAtom("cbSize");
			ListViewSetItemState = new StringAtom("Comctl32.ListView_SetItemState");
			AbortProcName = new StringAtom("abortproc");
			SizeMax = new StringAtom("nSizeMax");
			AbcB = new StringAtom("abcB");
			TextColor = new StringAtom("crTextColor");
			AdvapiDuplicateTokenEx = new StringAtom("Advapi32.DuplicateTokenEx");
			MonthCalSetColor = new StringAtom("Comctl32.MonthCal_SetColor");
			TreeViewSetIndent = new StringAtom("Comctl32.TreeView_SetIndent");
			ColorAdjustFlags = new StringAtom("caFlags");
			ListViewRedrawItems = new StringAtom("Comctl32.ListView_RedrawItems");
			Comctl32AnimateCreate = new StringAtom("Comctl32.Animate_Create");
			AdvapiNotifyChangeEventLog = new StringAtom("Advapi32.NotifyChangeEventLog");
			ListViewSetColumnWidth = new StringAtom("Comctl32.ListView_SetColumnWidth");
			ProductId = new StringAtom("wPid");
			MessageLParam = new StringAtom("lParam");
			DateTimeGetMonthCalColor = new StringAtom("Comctl32.DateTime_GetMonthCalColor");
			ImageListSetOverlayImage = new StringAtom("Comctl32.ImageList_SetOverlayImage");
			MonthCalGetColor = new StringAtom("Comctl32.MonthCal_GetColor");
			IndentValue = new StringAtom("iIndent");
			AdvapiCryptGetProvParam = new StringAtom("Advapi32.CryptGetProvParam");
			RangeMax = new StringAtom("cpMax");
			MissingAlignmentMarker = new StringAtom("___MISSING_ALIGNMENT__");
			HeaderGetImageList = new StringAtom("Comctl32.Header_GetImageList");
			ImageListGetBkColor = new StringAtom("Comctl32.ImageList_GetBkColor");
			// This lower-case literal belongs to the Name-suffixed field, the reverse of the
			// CalInfo pair. The upper-case CODEPAGE_ENUMPROC went to CodePageEnumProc earlier in
			// this constructor.
			CodePageEnumProcName = new StringAtom("codepage_enumproc");
			YHeight = new StringAtom("yHeight");
			AnimationInfoStructure = new StringAtom("ANIMATIONINFO");
			FileIndexHigh = new StringAtom("nFileIndexHigh");
			LastWriteTimeLow = new StringAtom("ftLastWriteTime_dwLowDateTime");
			HeaderSetImageList = new StringAtom("Comctl32.Header_SetImageList");
			RectBottom = new StringAtom("rc_bottom");
			CreationTimeLow = new StringAtom("ftCreationTime_dwLowDateTime");
			BitmapInfoHeaderPlanes = new StringAtom("bmiHeader_biPlanes");
			MonthCalGetToday = new StringAtom("Comctl32.MonthCal_GetToday");
			TreeViewGetRoot = new StringAtom("Comctl32.TreeView_GetRoot");
			TreeViewGetISearchString = new StringAtom("Comctl32.TreeView_GetISearchString");
			// dwSize is the size member spelling for COLORSCHEME. It is a separate atom from
			// cbSize and lStructSize even though all three name a structure's size.
			SizeDword = new StringAtom("dwSize");
			OverlayIndex = new StringAtom("iOverlay");
			CieXyzRedY = new StringAtom("ciexyzRed_ciexyzY");
			AdvapiCloseEventLog = new StringAtom("Advapi32.CloseEventLog");
			ListViewGetCallbackMask = new StringAtom("Comctl32.ListView_GetCallbackMask");
			ListViewGetColumnOrderArray = new StringAtom("Comctl32.ListView_GetColumnOrderArray");
			AdvapiCryptGenRandom = new StringAtom("Advapi32.CryptGenRandom");
			Comctl32GetEffectiveClientRect = new StringAtom("Comctl32.GetEffectiveClientRect");
			ColorAdjustIlluminantIndex = new StringAtom("caIlluminantIndex");
			CieXyzY = new StringAtom("ciexyzY");
			ListViewGetSubItemRect = new StringAtom("Comctl32.ListView_GetSubItemRect");
			AppBarDataStructure = new StringAtom("APPBARDATA");
			AdvapiCryptImportKey = new StringAtom("Advapi32.CryptImportKey");
			HeaderInsertItem = new StringAtom("Comctl32.Header_InsertItem");
			TextPointer = new StringAtom("pszText");
			BitmapColorsBlue = new StringAtom("bmiColors_rgbBlue");
			TreeViewSetImageList = new StringAtom("Comctl32.TreeView_SetImageList");
			BitmapBits = new StringAtom("bmBits");
			DateTimeGetMonthCal = new StringAtom("Comctl32.DateTime_GetMonthCal");
			ImageListCreate = new StringAtom("Comctl32.ImageList_Create");
			AdvapiCryptSetKeyParam = new StringAtom("Advapi32.CryptSetKeyParam");
			BitmapColorsRed = new StringAtom("bmiColors_rgbRed");
			TreeViewGetImageList = new StringAtom("Comctl32.TreeView_GetImageList");
			AdvapiCryptGetUserKey = new StringAtom("Advapi32.CryptGetUserKey");
			CharFormatAStructure = new StringAtom("CHARFORMATA");
			ImageListBeginDrag = new StringAtom("Comctl32.ImageList_BeginDrag");
			TreeViewGetPrevVisible = new StringAtom("Comctl32.TreeView_GetPrevVisible");
			TreeViewEndEditLabelNow = new StringAtom("Comctl32.TreeView_EndEditLabelNow");
			ImageListSetIconSize = new StringAtom("Comctl32.ImageList_SetIconSize");
			PointSize = new StringAtom("iPointSize");
			MaskValue = new StringAtom("mask");
			BitmapInfoHeaderCompression = new StringAtom("bmiHeader_biCompression");
			ListViewGetCheckState = new StringAtom("Comctl32.ListView_GetCheckState");
			ImageListGetImageCount = new StringAtom("Comctl32.ImageList_GetImageCount");
			ListViewUpdate = new StringAtom("Comctl32.ListView_Update");
			TabCtrlDeleteItem = new StringAtom("Comctl32.TabCtrl_DeleteItem");
			ImageListReplace = new StringAtom("Comctl32.ImageList_Replace");
			FontSignatureUsb = new StringAtom("fs_fsUsb");
			ListViewGetColumn = new StringAtom("Comctl32.ListView_GetColumn");
			ListViewSetTextColor = new StringAtom("Comctl32.ListView_SetTextColor");
			CharSet = new StringAtom("bCharSet");
			ChooseColorStructure = new StringAtom("CHOOSECOLOR");
			TreeViewGetNextSibling = new StringAtom("Comctl32.TreeView_GetNextSibling");
			BitmapRawWidth = new StringAtom("bmWidth");
			BitmapWidthBytes = new StringAtom("bmWidthBytes");
			ImageListGetDragImage = new StringAtom("Comctl32.ImageList_GetDragImage");
			VolumeSerialNumber = new StringAtom("dwVolumeSerialNumber");
			Effects = new StringAtom("dwEffects");
			CieXyzRedX = new StringAtom("ciexyzRed_ciexyzX");
			TabCtrlHitTest = new StringAtom("Comctl32.TabCtrl_HitTest");
			CieXyzRedZ = new StringAtom("ciexyzRed_ciexyzZ");
			HeaderLayout = new StringAtom("Comctl32.Header_Layout");
			ImageListAdd = new StringAtom("Comctl32.ImageList_Add");
			MonthCalGetMaxSelCount = new StringAtom("Comctl32.MonthCal_GetMaxSelCount");
			MinAnimate = new StringAtom("iMinAnimate");
			ListViewGetSelectedCount = new StringAtom("Comctl32.ListView_GetSelectedCount");
			HeaderGetItemCount = new StringAtom("Comctl32.Header_GetItemCount");
			MonthCalSetCurSel = new StringAtom("Comctl32.MonthCal_SetCurSel");
			Comctl32CreateStatusWindow = new StringAtom("Comctl32.CreateStatusWindow");
			ClientCreateStructStructure = new StringAtom("CLIENTCREATESTRUCT");
			WindowHandle = new StringAtom("hWnd");
			ImageListSetImageCount = new StringAtom("Comctl32.ImageList_SetImageCount");
			ListViewGetTopIndex = new StringAtom("Comctl32.ListView_GetTopIndex");
			AbcStructure = new StringAtom("ABC");
			ListViewGetTextColor = new StringAtom("Comctl32.ListView_GetTextColor");
			// This is the last assignment in the constructor. Because new never yields null, the
			// fields assigned above hold atoms once it returns, and only then can other code read
			// the table.
			BitmapColors = new StringAtom("bmiColors");
		}
	}
}
