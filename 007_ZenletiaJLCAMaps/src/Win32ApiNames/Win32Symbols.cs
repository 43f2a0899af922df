/*
 * Keeps symbol atoms for names used by the Win32 API mapping code, so that other code can refer to
 * each name through a C# field instead of repeating the string. Each public static field is set
 * once, by its initializer, to the result of SymbolTable.getSymbol on a fixed string literal. No
 * initializer reads another field, so the order of the declarations does not change any value. C#
 * runs these initializers before the first access to any static field of the class, so every field
 * is filled by the time a caller reads one. The class has no methods and no instance state.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Win32ApiNames {
/// <summary>
/// Field names mostly follow the symbol text with its punctuation spelled out: a leading % becomes
/// Percent, a leading $ becomes Dollar, a trailing ? becomes a P suffix, and hyphenated words are
/// joined in PascalCase. So "%call" is PercentCall, "$super" is DollarSuper and "equal?" is EqualP,
/// while "-&gt;" and "%=" get the words Arrow and PercentAssign instead. The join hides hyphens, so
/// check the text at the declaration rather than inferring it from the field name.
/// </summary>
public class Win32Symbols
{
  /// <summary>
  /// P and P1 through P13 wrap "p" and "p" followed by that number. All thirteen numbered ones are
  /// present but scattered out of numeric order, so find one by name rather than by position.
  /// </summary>
  public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
  public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
  public static SymbolAtom P = SymbolTable.getSymbol("p");
  public static SymbolAtom RemoveSourceExpression = SymbolTable.getSymbol("remove-source-expression");
  /// <summary>
  /// The Supp fields pair the prefix "supp-" with a lower-case name. Most run that name together,
  /// as in "supp-startupinfo", but some keep inner hyphens, as here, so this field passes
  /// "supp-process-information", not "supp-processinformation".
  /// </summary>
  public static SymbolAtom SuppProcessInformation = SymbolTable.getSymbol("supp-process-information");
  public static SymbolAtom SuppStartupInfo = SymbolTable.getSymbol("supp-startupinfo");
  public static SymbolAtom SuppHwProfileInfo = SymbolTable.getSymbol("supp-hw-profile-info");
  public static SymbolAtom SuppAbcFloat = SymbolTable.getSymbol("supp-abcfloat");
  /// <summary>
  /// The text here is just the two characters - and &gt;, so the field name cannot be built from it
  /// and uses a word instead.
  /// </summary>
  public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
  public static SymbolAtom A = SymbolTable.getSymbol("a");
  /// <summary>
  /// DollarDot and PercentDot further down pass different strings, "$dot" and "%dot", so they are
  /// separate getSymbol calls; the DollarCall and PercentCall pair likewise differ only in the
  /// leading character.
  /// </summary>
  public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
  public static SymbolAtom PercentParam = SymbolTable.getSymbol("%param");
  public static SymbolAtom PercentCall = SymbolTable.getSymbol("%call");
  public static SymbolAtom PercentNew = SymbolTable.getSymbol("%new");
  public static SymbolAtom SuppSecurityAttributes = SymbolTable.getSymbol("supp-security-attributes");
  public static SymbolAtom B = SymbolTable.getSymbol("b");
  public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
  public static SymbolAtom SuppAbortProc = SymbolTable.getSymbol("supp-abortproc");
  public static SymbolAtom GetWin32ApiClassName = SymbolTable.getSymbol("get-win32api-classname");
  public static SymbolAtom PercentId = SymbolTable.getSymbol("%id");
  public static SymbolAtom PercentDot = SymbolTable.getSymbol("%dot");
  public static SymbolAtom SuppAbc = SymbolTable.getSymbol("supp-abc");
  public static SymbolAtom AddWin32Api = SymbolTable.getSymbol("add-win32api");
  public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
  public static SymbolAtom P5 = SymbolTable.getSymbol("p5");
  public static SymbolAtom P6 = SymbolTable.getSymbol("p6");
  public static SymbolAtom P7 = SymbolTable.getSymbol("p7");
  public static SymbolAtom P8 = SymbolTable.getSymbol("p8");
  public static SymbolAtom P9 = SymbolTable.getSymbol("p9");
  public static SymbolAtom SuppAdvapi32 = SymbolTable.getSymbol("supp-advapi32");
  public static SymbolAtom P11 = SymbolTable.getSymbol("p11");
  public static SymbolAtom SuppClientCreateStruct = SymbolTable.getSymbol("supp-clientcreatestruct");
  public static SymbolAtom SuppAnimationInfo = SymbolTable.getSymbol("supp-animationinfo");
  public static SymbolAtom SuppAppBarData = SymbolTable.getSymbol("supp-appbardata");
  public static SymbolAtom SuppAccessTimeout = SymbolTable.getSymbol("supp-accesstimeout");
  public static SymbolAtom SuppBitmap = SymbolTable.getSymbol("supp-bitmap");
  public static SymbolAtom SuppAccel = SymbolTable.getSymbol("supp-accel");
  public static SymbolAtom SuppBitmapFileHeader = SymbolTable.getSymbol("supp-bitmapfileheader");
  public static SymbolAtom SuppBitmapInfo = SymbolTable.getSymbol("supp-bitmapinfo");
  public static SymbolAtom SuppBitmapInfo256 = SymbolTable.getSymbol("supp-bitmapinfo256");
  public static SymbolAtom SuppBitmapInfoHeader = SymbolTable.getSymbol("supp-bitmapinfoheader");
  public static SymbolAtom SuppBroadcastSysMsg = SymbolTable.getSymbol("supp-broadcastsysmsg");
  public static SymbolAtom SuppByHandleFileInformation = SymbolTable.getSymbol("supp-by-handle-file-information");
  public static SymbolAtom SuppCalInfoEnumProc = SymbolTable.getSymbol("supp-calinfo-enumproc");
  public static SymbolAtom SuppCharFormat = SymbolTable.getSymbol("supp-charformat");
  /// <summary>
  /// This differs from SuppCharFormat only by the trailing "a" in its text, and the capital A in
  /// the field name stands for that letter.
  /// </summary>
  public static SymbolAtom SuppCharFormatA = SymbolTable.getSymbol("supp-charformata");
  public static SymbolAtom SuppCharRange = SymbolTable.getSymbol("supp-charrange");
  public static SymbolAtom SuppCharsetInfo = SymbolTable.getSymbol("supp-charsetinfo");
  public static SymbolAtom SuppChooseColor = SymbolTable.getSymbol("supp-choosecolor");
  public static SymbolAtom SuppChooseFont = SymbolTable.getSymbol("supp-choosefont");
  public static SymbolAtom SuppCieXyz = SymbolTable.getSymbol("supp-ciexyz");
  public static SymbolAtom SuppCieXyzTriple = SymbolTable.getSymbol("supp-ciexyztriple");
  /// <summary>
  /// In C# source "\\" is one backslash, so the string passed is temp\_clientcreatestruct: 4
  /// letters, a backslash, an underscore and 18 letters, 24 characters in all. Unlike the fields
  /// around it, it has no "supp-" prefix.
  /// </summary>
  public static SymbolAtom TempClientCreateStruct = SymbolTable.getSymbol("temp\\_clientcreatestruct");
  public static SymbolAtom DeclareTempVar = SymbolTable.getSymbol("declare-temp-var");
  public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
  /// <summary>
  /// The asterisks are part of the symbol text, so the string passed is "*statements-control*" with
  /// both of them, even though the field name drops them.
  /// </summary>
  public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
  public static SymbolAtom PrintWarning = SymbolTable.getSymbol("print-warning");
  /// <summary>
  /// The name and its number are copied verbatim from the literal; nothing in this class gives the
  /// number a meaning.
  /// </summary>
  public static SymbolAtom LogmOptimizedFuture1068 = SymbolTable.getSymbol("logm-optimized-future-1068");
  public static SymbolAtom PercentAssign = SymbolTable.getSymbol("%=");
  public static SymbolAtom PercentThis = SymbolTable.getSymbol("%this");
  public static SymbolAtom CurrentClass = SymbolTable.getSymbol("current-class");
  public static SymbolAtom DollarSuper = SymbolTable.getSymbol("$super");
  public static SymbolAtom P12 = SymbolTable.getSymbol("p12");
  public static SymbolAtom SuppCodePageEnumProc = SymbolTable.getSymbol("supp-codepage-enumproc");
  public static SymbolAtom SuppColorAdjustment = SymbolTable.getSymbol("supp-coloradjustment");
  public static SymbolAtom SuppColorMap = SymbolTable.getSymbol("supp-colormap");
  public static SymbolAtom SuppColorScheme = SymbolTable.getSymbol("supp-colorscheme");
  public static SymbolAtom SuppComboBoxExItem = SymbolTable.getSymbol("supp-comboboxexitem");
  public static SymbolAtom SuppComctl32 = SymbolTable.getSymbol("supp-comctl32");
  public static SymbolAtom SuppRect = SymbolTable.getSymbol("supp-rect");
  public static SymbolAtom SuppLvColumn = SymbolTable.getSymbol("supp-lvcolumn");
  public static SymbolAtom SuppHdItem = SymbolTable.getSymbol("supp-hditem");
  public static SymbolAtom SuppLvFindInfo = SymbolTable.getSymbol("supp-lvfindinfo");
  public static SymbolAtom SuppTcItem = SymbolTable.getSymbol("supp-tcitem");
  /// <summary>
  /// Unlike SuppTcItem above and SuppLvItem below, this text has an extra hyphen, "supp-tv-item".
  /// SuppTvHitTestInfo, SuppTvSortCb and SuppTvInsertStruct follow the same "supp-tv-" form, while
  /// the Lv, Tc, Hd and Mc fields do not.
  /// </summary>
  public static SymbolAtom SuppTvItem = SymbolTable.getSymbol("supp-tv-item");
  public static SymbolAtom SuppTcHitTestInfo = SymbolTable.getSymbol("supp-tchittestinfo");
  public static SymbolAtom SuppTvHitTestInfo = SymbolTable.getSymbol("supp-tv-hittestinfo");
  public static SymbolAtom SuppPoint = SymbolTable.getSymbol("supp-point");
  public static SymbolAtom SuppSystemTime = SymbolTable.getSymbol("supp-systemtime");
  public static SymbolAtom SuppLvHitTestInfo = SymbolTable.getSymbol("supp-lvhittestinfo");
  public static SymbolAtom SuppMcHitTestInfo = SymbolTable.getSymbol("supp-mchittestinfo");
  public static SymbolAtom SuppSystemTimePair = SymbolTable.getSymbol("supp-systemtimepair");
  public static SymbolAtom SuppTvSortCb = SymbolTable.getSymbol("supp-tv-sortcb");
  public static SymbolAtom SuppLvItem = SymbolTable.getSymbol("supp-lvitem");
  public static SymbolAtom SuppTrackMouseEvent = SymbolTable.getSymbol("supp-trackmouseevent");
  public static SymbolAtom SuppInitCommonControlsEx = SymbolTable.getSymbol("supp-initcommoncontrolsex");
  public static SymbolAtom SuppTvInsertStruct = SymbolTable.getSymbol("supp-tv-insertstruct");
  public static SymbolAtom SuppHdLayout = SymbolTable.getSymbol("supp-hdlayout");
  public static SymbolAtom SuppPfnLvCompare = SymbolTable.getSymbol("supp-pfnlvcompare");
  public static SymbolAtom SuppImageInfo = SymbolTable.getSymbol("supp-imageinfo");
  public static SymbolAtom SuppUser32 = SymbolTable.getSymbol("supp-user32");
  public static SymbolAtom SuppScrollInfo = SymbolTable.getSymbol("supp-scrollinfo");
  public static SymbolAtom SuppFilterKeys = SymbolTable.getSymbol("supp-filterkeys");
  public static SymbolAtom SuppHighContrast = SymbolTable.getSymbol("supp-highcontrast");
  public static SymbolAtom SuppIconMetrics = SymbolTable.getSymbol("supp-iconmetrics");
  public static SymbolAtom SuppLogFont = SymbolTable.getSymbol("supp-logfont");
  public static SymbolAtom SuppMinimizedMetrics = SymbolTable.getSymbol("supp-minimizedmetrics");
  public static SymbolAtom SuppMouseKeys = SymbolTable.getSymbol("supp-mousekeys");
  public static SymbolAtom SuppNonClientMetrics = SymbolTable.getSymbol("supp-nonclientmetrics");
  public static SymbolAtom SuppSerialKeys = SymbolTable.getSymbol("supp-serialkeys");
  public static SymbolAtom SuppSoundSentry = SymbolTable.getSymbol("supp-soundsentry");
  public static SymbolAtom SuppStickyKeys = SymbolTable.getSymbol("supp-stickykeys");
  public static SymbolAtom SuppToggleKeys = SymbolTable.getSymbol("supp-togglekeys");
  public static SymbolAtom SuppTpmParams = SymbolTable.getSymbol("supp-tpmparams");
  public static SymbolAtom SuppDlgProc = SymbolTable.getSymbol("supp-dlgproc");
  public static SymbolAtom SuppDlgTemplate = SymbolTable.getSymbol("supp-dlgtemplate");
  public static SymbolAtom SuppDevMode = SymbolTable.getSymbol("supp-devmode");
  public static SymbolAtom SuppIconInfo = SymbolTable.getSymbol("supp-iconinfo");
  public static SymbolAtom SuppSendAsyncProc = SymbolTable.getSymbol("supp-sendasyncproc");
  public static SymbolAtom SuppMsg = SymbolTable.getSymbol("supp-msg");
  public static SymbolAtom SuppWindowPlacement = SymbolTable.getSymbol("supp-windowplacement");
  public static SymbolAtom SuppWndEnumProc = SymbolTable.getSymbol("supp-wndenumproc");
  public static SymbolAtom SuppPropEnumProcEx = SymbolTable.getSymbol("supp-propenumprocex");
  public static SymbolAtom SuppWndClassEx = SymbolTable.getSymbol("supp-wndclassex");
  public static SymbolAtom SuppDesktopEnumProc = SymbolTable.getSymbol("supp-desktopenumproc");
  public static SymbolAtom SuppPaintStruct = SymbolTable.getSymbol("supp-paintstruct");
  public static SymbolAtom SuppPropEnumProc = SymbolTable.getSymbol("supp-propenumproc");
  public static SymbolAtom SuppWndClass = SymbolTable.getSymbol("supp-wndclass");
  public static SymbolAtom SuppDrawTextParams = SymbolTable.getSymbol("supp-drawtextparams");
  public static SymbolAtom SuppDrawStateProc = SymbolTable.getSymbol("supp-drawstateproc");
  public static SymbolAtom SuppWinStaEnumProc = SymbolTable.getSymbol("supp-winstaenumproc");
  public static SymbolAtom SuppTimerProc = SymbolTable.getSymbol("supp-timerproc");
  public static SymbolAtom SuppGrayStringProc = SymbolTable.getSymbol("supp-graystringproc");
  public static SymbolAtom SuppMenuItemInfo = SymbolTable.getSymbol("supp-menuiteminfo");
  public static SymbolAtom SuppMsgBoxParams = SymbolTable.getSymbol("supp-msgboxparams");
  /// <summary>
  /// Each SuppWin field followed by one capital letter passes "supp-win" plus that letter in lower
  /// case, such as "supp-winn" here. They are not in alphabetical order, and SuppWinM comes only
  /// after SuppWin32Lib and SuppWinDynamic.
  /// </summary>
  public static SymbolAtom SuppWinN = SymbolTable.getSymbol("supp-winn");
  public static SymbolAtom SuppWinD = SymbolTable.getSymbol("supp-wind");
  public static SymbolAtom SuppWinC = SymbolTable.getSymbol("supp-winc");
  public static SymbolAtom SuppWinL = SymbolTable.getSymbol("supp-winl");
  public static SymbolAtom SuppWinA = SymbolTable.getSymbol("supp-wina");
  public static SymbolAtom SuppWinE = SymbolTable.getSymbol("supp-wine");
  public static SymbolAtom SuppWinW = SymbolTable.getSymbol("supp-winw");
  public static SymbolAtom SuppWinH = SymbolTable.getSymbol("supp-winh");
  public static SymbolAtom SuppWinP = SymbolTable.getSymbol("supp-winp");
  public static SymbolAtom SuppWinR = SymbolTable.getSymbol("supp-winr");
  public static SymbolAtom SuppWinS = SymbolTable.getSymbol("supp-wins");
  public static SymbolAtom SuppWinT = SymbolTable.getSymbol("supp-wint");
  /// <summary>
  /// This text keeps its digits, "supp-win32lib", and SuppWinDynamic below passes
  /// "supp-windynamic", so neither follows the single-letter pattern of the fields around them.
  /// </summary>
  public static SymbolAtom SuppWin32Lib = SymbolTable.getSymbol("supp-win32lib");
  public static SymbolAtom SuppWinDynamic = SymbolTable.getSymbol("supp-windynamic");
  public static SymbolAtom SuppWinM = SymbolTable.getSymbol("supp-winm");
  public static SymbolAtom P13 = SymbolTable.getSymbol("p13");
  public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
  public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
  public static SymbolAtom P10 = SymbolTable.getSymbol("p10");
  /// <summary>
  /// The question mark is part of the text, "equal?"; only the field name replaces it with P.
  /// </summary>
  public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
  public static SymbolAtom SuppAuxCaps = SymbolTable.getSymbol("supp-auxcaps");
  /// <summary>
  /// Adding a symbol takes one more line in the same form with its own literal. Reuse an existing
  /// field when its text already matches, since a second field on the same string would only make
  /// another getSymbol call with identical text.
  /// </summary>
  public static SymbolAtom SuppBitmapCoreHeader = SymbolTable.getSymbol("supp-bitmapcoreheader");
}
}
