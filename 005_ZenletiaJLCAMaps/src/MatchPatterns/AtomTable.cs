

/*
 * Builds one shared pool of atom objects and exposes each through a public static field, so other
 * code can refer to a prepared instance by name instead of building an atom from a literal each
 * time. The pool holds integer atoms for 0 and 1, a float atom for 0, and several hundred string
 * atoms. The class has no methods and no instance state, so these fields are all there is. C# runs
 * the field initializers in textual order no later than the first read of any field. No
 * initializer reads another field, so reordering the lines changes no value. The string texts fall
 * into families: Win32 constant spellings, qualified .NET, Java and com.ms.wfc type and member
 * names, Comctl32WFC.ImageList_ call names, and bare member, color and enum-member names.
 */
namespace Zenletia.JLCA.Maps.MatchPatterns
{
	/// <summary>
	/// Every member is static and no constructor is declared, so the compiler-supplied public
	/// parameterless constructor exists but an instance carries no data; read the fields through
	/// the type name, as in AtomTable.LightGray. Each field is assigned once by its initializer and
	/// is not marked readonly, so an assignment anywhere in the program replaces the shared
	/// instance for every later reader.
	/// </summary>
	public class AtomTable
	{
		/// <summary>
		/// The IntegerAtom constructor receives the long literal 0L, so zero is held as a 64-bit
		/// integer. ZeroFloat keeps zero as a separate FloatAtom of a different type, and the two
		/// fields never refer to the same object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// One of the plain color-name texts; the others are spread through the class, including
		/// Black, Blue, Aqua, Yellow, Orange, Red, White, Cyan, Gray, Magenta, Green, DarkGray,
		/// Brown, Purple and Transparent. Because they are not grouped, search by text when looking
		/// for a color.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LightGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LightGray");
		/// <summary>
		/// Pairs with PtY, whose text pt_y differs only in its last letter. Both are lowercase with
		/// an underscore, so they equal only that exact spelling and not a form such as PtX or
		/// pt.x.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PtX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pt_x");
		/// <summary>
		/// The text matches a member name of System.Drawing.Drawing2D.HatchStyle, whose qualified
		/// name is in DrawingHatchStyle. Other hatch member texts kept here include
		/// ForwardDiagonal, DiagonalCross, Cross, Vertical, Horizontal, DarkVertical, Percent90 and
		/// SolidDiamond.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackwardDiagonal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackwardDiagonal");
		/// <summary>
		/// The literal 0.0000000e+000F is single-precision zero in exponent form, exactly 0.0f. The
		/// atom therefore wraps a float, not a double, and stays distinct from the integer atom in
		/// ZeroInteger.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom ZeroFloat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom(0.0000000e+000F);
		/// <summary>
		/// Holds 1 as a 64-bit integer through the 1L literal. Apart from ZeroInteger, no other
		/// integer atom is prepared here, so any other integer value has to be built where it is
		/// needed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// The first of the C1_ character-type flag spellings. The class also holds C1_DIGIT,
		/// C1_UPPER, C1_LOWER, C1_SPACE, C1_PUNCT, C1_BLANK, C1_XDIGIT and C1_ALPHA, each in its
		/// own field and scattered. The C1_, C2_ and C3_ groups correspond to the CT_CTYPE1,
		/// CT_CTYPE2 and CT_CTYPE3 texts in CtCtype1, CtCtype2 and CtCtype3.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Cntrl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_CNTRL");
		/// <summary>
		/// The SUBLANG_ texts are Win32 sublanguage constant spellings. SublangDefault and
		/// SublangSysDefault hold the other two that name no region. The rest carry a language and
		/// a region, as in SUBLANG_ENGLISH_US or SUBLANG_FRENCH_SWISS.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangNeutral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_NEUTRAL");
		/// <summary>
		/// The text matches a property of System.Windows.Forms.CheckedListBox, whose short and
		/// qualified names are in CheckedListBox and WinFormsCheckedListBox. Other member texts of
		/// that control kept here are CheckedIndices, GetItemChecked, SetItemChecked,
		/// GetItemCheckState, SetItemCheckState, ThreeDCheckBoxes and ItemCheck.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckOnClick = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckOnClick");
		/// <summary>
		/// The CAL_ texts form two kinds that share one prefix. Some are calendar identifiers, such
		/// as CAL_GREGORIAN, CAL_GREGORIAN_US, CAL_JAPAN, CAL_TAIWAN, CAL_KOREA, CAL_HIJRI,
		/// CAL_THAI and CAL_HEBREW. Others are calendar-info types, such as CAL_SCALNAME,
		/// CAL_SDAYNAME1 and CAL_SMONTHNAME1. The prefix alone does not tell the two kinds apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalGregorianUs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_GREGORIAN_US");
		/// <summary>
		/// C3Notapplicable holds C3_NOTAPPLICABLE. The two texts differ only in the digit after the
		/// C, so naming the wrong group picks the other constant without any error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Notapplicable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_NOTAPPLICABLE");
		/// <summary>
		/// dsBm, dsBmih, dsBitfields, dshSection and dsOffset match the member names of the Win32
		/// DIBSECTION structure, whose name is in Dibsection. dshSection carries an extra h after
		/// ds, unlike the other four.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DsBmih = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dsBmih");
		/// <summary>
		/// A short type name with no namespace; WinFormsCheckedListBox holds the qualified
		/// System.Windows.Forms.CheckedListBox. These are different texts, so code comparing
		/// against qualified names needs that field, not this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedListBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedListBox");
		/// <summary>
		/// A calendar-info type, not a calendar identifier. CalGregorian, by contrast, names a
		/// calendar, even though both texts start with CAL_.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalScalname = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SCALNAME");
		/// <summary>
		/// The Java root type name; SystemObject holds System.Object. The other java.lang texts are
		/// java.lang.String, java.lang.StringBuffer and java.lang.Class. SystemString and
		/// SystemType hold the platform spellings System.String and System.Type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaLangObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Object");
		/// <summary>
		/// The text matches a property of System.Windows.Forms.AxHost, whose qualified name is in
		/// WinFormsAxHost. The nested state type is named in WinFormsAxHostState. Other AxHost
		/// member texts here include GetOcx, CreateSink, DetachSink, AttachInterfaces and
		/// ContainingControl.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OcxState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OcxState");
		/// <summary>
		/// A bare type name; WinFormsCaptionButton holds the qualified form. The texts in
		/// CloseName, HelpName, MaximizeName, Minimize and RestoreName match the five members of
		/// that enumeration.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionButton");
		/// <summary>
		/// A one-character text, G. RedChannel holds R and BlueChannel holds B. Each equals only
		/// that single uppercase letter, and GreenName is a separate atom holding the full word
		/// Green.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GreenChannel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("G");
		/// <summary>
		/// Part of the C3_ group, which also includes C3_FULLWIDTH, C3_HALFWIDTH, C3_KATAKANA,
		/// C3_HIRAGANA, C3_SYMBOL, C3_KASHIDA, C3_NONSPACING, C3_DIACRITIC, C3_VOWELMARK, C3_ALPHA
		/// and C3_NOTAPPLICABLE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Ideograph = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_IDEOGRAPH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Digit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_DIGIT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleICurrency = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ICURRENCY");
		/// <summary>
		/// One of four default code-page texts. The others are LOCALE_IDEFAULTMACCODEPAGE,
		/// LOCALE_IDEFAULTEBCDICCODEPAGE and the plain LOCALE_IDEFAULTCODEPAGE in
		/// LocaleIDefaultCodePage.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDefaultAnsiCodePage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDEFAULTANSICODEPAGE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Fullwidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_FULLWIDTH");
		/// <summary>
		/// A single namespace segment. Joined with dots, the texts of SystemNamespace, WindowsName
		/// and FormsNamespace give System + . + Windows + . + Forms = System.Windows.Forms, the
		/// prefix carried inside every WinForms-named field's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangNorwegianBokmal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_NORWEGIAN_BOKMAL");
		/// <summary>
		/// One of the System.Drawing.SystemColors member names kept here. Others include
		/// ActiveCaption, ControlText, HighlightText, GrayText, InfoText, WindowText, WindowFrame,
		/// AppWorkspace, ScrollBar, Desktop and HotTrack. The type names themselves are in
		/// SystemColors and SystemBrushes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuText");
		/// <summary>
		/// A Control method name kept bare, with no type qualifier or parameter list. It sits
		/// alongside OnHandleDestroyed, CreateHandle, DestroyHandle, WndProc, PreProcessMessage,
		/// ProcessMnemonic and SetBoundsCore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnHandleCreated = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnHandleCreated");
		/// <summary>
		/// The SORT_ texts cover Korean (UNICODE, KSC), Japanese (UNICODE, XJIS), Chinese (PRC,
		/// PRCP, BIG5, UNICODE), German phone book and SORT_DEFAULT, each in its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKoreanUnicode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_KOREAN_UNICODE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempArray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_array");
		/// <summary>
		/// A qualified type name. The bare name is in Graphics and the method name alone in
		/// FromImage. SystemDrawingGraphicsFromImage holds the qualified method name wrapped in
		/// apostrophes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingGraphics = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Graphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangIcelandic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_ICELANDIC");
		/// <summary>
		/// Unlike most entries, this text begins and ends with an apostrophe, and the quotes are
		/// part of the stored string. It equals only text that carries the same quotes, so the
		/// unquoted com.ms.wfc.ui.Color.getRGB would not match. The other quoted entries also hold
		/// qualified member names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiColorGetRgb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.Color.getRGB'");
		/// <summary>
		/// The TIME_ flag spellings are TIME_NOSECONDS, TIME_NOMINUTESORSECONDS, TIME_NOTIMEMARKER
		/// and TIME_FORCE24HOURFORMAT. The DATE_ flags DATE_SHORTDATE, DATE_LONGDATE and
		/// DATE_USE_ALT_CALENDAR live in the Date-prefixed fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeNoSeconds = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TIME_NOSECONDS");
		/// <summary>
		/// LOCALE_SMONTHNAME1 through LOCALE_SMONTHNAME13 are all present, thirteen fields in all,
		/// but in no numeric order. 13 and 10 sit here, 12 and 11 sit together further down, and
		/// the rest are scattered, so search the whole class before adding one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName13 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME13");
		/// <summary>
		/// Top, Bottom, Left and Right are member names of both System.Windows.Forms.AnchorStyles
		/// and Border3DSide, so the text alone does not say which enumeration is meant. Of those
		/// two types, Middle and All belong only to Border3DSide.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName10 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME10");
		/// <summary>
		/// The stored text includes the surrounding apostrophes, just like ComMsWfcUiColorGetRgb.
		/// It differs from the plain SystemDrawingGraphics text by the added method segment and the
		/// quotes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingGraphicsFromImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Graphics.FromImage'");
		/// <summary>
		/// GetBrightness, GetHue and GetSaturation are System.Drawing.Color method names. GetBlack,
		/// GetCyan, GetMagenta and GetYellow are kept under the same Get prefix in separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetBrightness = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBrightness");
		/// <summary>
		/// The qualified form of AppearanceName's text. The two atoms differ, so matching a
		/// qualified reference needs this field and matching a bare one needs the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsAppearance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Appearance");
		/// <summary>
		/// One of the number-format LOCALE_ texts, together with LOCALE_INEGSEPBYSPACE,
		/// LOCALE_INEGSIGNPOSN, LOCALE_INEGCURR, LOCALE_INEGSYMPRECEDES and their IPOS
		/// counterparts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleINegNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_INEGNUMBER");
		/// <summary>
		/// Every ImageList_ entry is ComctlNamespace's text, a dot, then the function name:
		/// Comctl32WFC + . + ImageList_DrawIndirect. Because the prefix is stored inside each text,
		/// these atoms equal only the qualified form, never the bare function name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDrawIndirect = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_DrawIndirect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleINegSepBySpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_INEGSEPBYSPACE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSLanguage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SLANGUAGE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Upper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_UPPER");
		/// <summary>
		/// The qualified form; the bare AxHost text is in the AxHost field, and WinFormsAxHostState
		/// adds the nested State segment to this same prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsAxHost = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AxHost");
		/// <summary>
		/// The Lang-prefixed texts are LangName's text, a dot and a member. The member part keeps
		/// its own case: GetSystemDefaultLCID here is mixed case, while LangMakeLcid and
		/// LangPrimaryLangId hold all-capital forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetSystemDefaultLcid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetSystemDefaultLCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListSetOverlayImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_SetOverlayImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangAlbanian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_ALBANIAN");
		/// <summary>
		/// Paired with GetItemCheckState; SetItemChecked and GetItemChecked form the Boolean pair.
		/// The four texts differ only by Get/Set and the State suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemCheckState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemCheckState");
		/// <summary>
		/// Also a member name in other enumerations besides HatchStyle, so this single atom carries
		/// no type information; Horizontal is its counterpart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Vertical = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangSpanishMexican = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_SPANISH_MEXICAN");
		/// <summary>
		/// The English sublanguage texts present are US, UK, AUS, CAN, NZ and EIRE, each a separate
		/// SUBLANG_ENGLISH_ field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangEnglishCan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ENGLISH_CAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCaptionButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CaptionButton");
		/// <summary>
		/// Sits next in meaning to LOCALE_IFIRSTWEEKOFYEAR in LocaleIFirstWeekOfYear. The two
		/// differ in their last words, so pick by exact text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIFirstDayOfWeek = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IFIRSTDAYOFWEEK");
		/// <summary>
		/// ActiveCaption and ActiveCaptionText are separate atoms. The first text is a prefix of
		/// the second, so any prefix-based comparison would treat them as related while equality
		/// does not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCaption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCaption");
		/// <summary>
		/// The qualified form; DialogResult holds the bare name. Both are needed when references
		/// may appear either way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsDialogResult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DialogResult");
		/// <summary>
		/// The single letter R; see GreenChannel for the full set of one-letter channel texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RedChannel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("R");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Brown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Brown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Purple = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Purple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangDutchBelgian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_DUTCH_BELGIAN");
		/// <summary>
		/// The CTRY_ texts name countries one field each. CtryDefault holds CTRY_DEFAULT, the only
		/// entry that names no country.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryFinland = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_FINLAND");
		/// <summary>
		/// Flat is a member name in several WinForms enumerations, among them Border3DStyle and
		/// ButtonState. This one atom therefore serves any of them, and the text does not record
		/// which.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Flat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flat");
		/// <summary>
		/// A qualified event-args type; OnItemCheck and ItemCheck hold the matching method and
		/// event names without qualification.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsItemCheckEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ItemCheckEventArgs");
		/// <summary>
		/// The text is lowercase method. MethodName holds Method with a capital M, and
		/// ConstructorKind holds constructor. The two method texts differ only in case, so they are
		/// separate atoms and are not equal under case-sensitive string comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodKind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGerman = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_GERMAN");
		/// <summary>
		/// A bare None, which is a member name in several enumerations, including AnchorStyles and
		/// BorderStyle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtrySouthKorea = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_SOUTH_KOREA");
		/// <summary>
		/// A quoted qualified name whose last segment repeats the type name Color. Like the other
		/// quoted entries, the apostrophes belong to the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiColorColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.Color.Color'");
		/// <summary>
		/// The C2_ group here includes EUROPESEPARATOR, EUROPENUMBER, EUROPETERMINATOR,
		/// ARABICNUMBER, SEGMENTSEPARATOR, WHITESPACE, COMMONSEPARATOR, BLOCKSEPARATOR,
		/// LEFTTORIGHT, RIGHTTOLEFT, OTHERNEUTRAL and NOTAPPLICABLE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Europeseparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_EUROPESEPARATOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagonalCross = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DiagonalCross");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemChecked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemChecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangFrenchSwiss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_FRENCH_SWISS");
		/// <summary>
		/// Together with NoneName and Fixed3D, these texts match the members of
		/// System.Windows.Forms.BorderStyle. The bare type name is in BorderStyle and the qualified
		/// one in WinFormsBorderStyle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedSingle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedSingle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Europenumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_EUROPENUMBER");
		/// <summary>
		/// The LANG_ texts are primary-language spellings. LANG_NEUTRAL, LANG_USER_DEFAULT and
		/// LANG_SYSTEM_DEFAULT name no specific language.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangNeutral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_NEUTRAL");
		/// <summary>
		/// Unlike WinFormsAnchorStyles, this text ends with a dot, so appending a member name gives
		/// a qualified member. With TopName: System.Windows.Forms.AnchorStyles. + Top =
		/// System.Windows.Forms.AnchorStyles.Top.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsAnchorStylesPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AnchorStyles.");
		/// <summary>
		/// One of the SORT_ texts; the whole phrase GERMAN_PHONE_BOOK is part of the stored string,
		/// with its underscores.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortGermanPhoneBook = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_GERMAN_PHONE_BOOK");
		/// <summary>
		/// LOCALE_IMONLZERO, LOCALE_IDAYLZERO, LOCALE_ILZERO and LOCALE_ITLZERO differ only in the
		/// letters before LZERO. Each atom must stay tied to its exact text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIMonLZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IMONLZERO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSEngLanguage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SENGLANGUAGE");
		/// <summary>
		/// A bare method name with no owning type in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotifyDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotifyDefault");
		/// <summary>
		/// The LCMAP_ texts are HALFWIDTH, FULLWIDTH, KATAKANA, HIRAGANA, UPPERCASE, LOWERCASE and
		/// SORTKEY. The call they relate to is held as Lang.LCMapString in LangLcMapString.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapHalfWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_HALFWIDTH");
		/// <summary>
		/// One of the five CaptionButton member texts; the others are in HelpName, MaximizeName,
		/// Minimize and RestoreName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleICurrDigits = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ICURRDIGITS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlackName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Black");
		/// <summary>
		/// The NORM_ flags here are IGNOREWIDTH, IGNORESYMBOLS, IGNORENONSPACE, IGNOREKANATYPE,
		/// IGNOREKASHIDA and IGNORECASE. The compare calls appear as Lang.CompareStringA and
		/// Lang.CompareStringW.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormIgnoreWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORM_IGNOREWIDTH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeForce24HourFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TIME_FORCE24HOURFORMAT");
		/// <summary>
		/// The Border3DStyle member texts present are RaisedInner, RaisedOuter, SunkenInner,
		/// SunkenOuter, Raised, Sunken, Bump, Etched, Adjust and Flat. The type names are in
		/// Border3DStyle and WinFormsBorder3DStyle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RaisedInner = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaisedInner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangChinese = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_CHINESE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormIgnoreSymbols = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORM_IGNORESYMBOLS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangPolish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_POLISH");
		/// <summary>
		/// A com.ms.wfc name that uses an ole32 segment, unlike most com.ms.wfc texts here, which
		/// use ui.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcOle32IPicture = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ole32.IPicture");
		/// <summary>
		/// A qualified event-args type; the OnKeyPress field holds the handler method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsKeyPressEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.KeyPressEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetMagenta = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetMagenta");
		/// <summary>
		/// With Checked and Indeterminate, these match the three members of
		/// System.Windows.Forms.CheckState, whose qualified name is in WinFormsCheckState.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Unchecked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unchecked");
		/// <summary>
		/// Paired with FromOADate; the type they belong to is held bare as DateTime.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToOADate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToOADate");
		/// <summary>
		/// TVM_SETTEXTCOLOR and TVM_SETBKCOLOR are the only TVM_ texts held here; they differ only
		/// in the word before COLOR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TvmSetTextColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TVM_SETTEXTCOLOR");
		/// <summary>
		/// The bare type name; DrawingHatchStyle holds System.Drawing.Drawing2D.HatchStyle, and
		/// HatchBrush and DrawingHatchBrush follow the same bare-versus-qualified pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HatchStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HatchStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDragMove = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_DragMove");
		/// <summary>
		/// A method name; the separate Transparent field holds the color name, which is a suffix of
		/// this text but a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MakeTransparent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MakeTransparent");
		/// <summary>
		/// LOCALE_SABBREVMONTHNAME1 through 13 are all present, thirteen fields in all. 6, 7, 4 and
		/// 5 sit together here, 13 down to 10 appear in descending order further on, and the rest
		/// are scattered.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Blue");
		/// <summary>
		/// The function part starts with an underscore, so the stored text has an underscore
		/// directly after the dot: Comctl32WFC._TrackMouseEvent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlTrackMouseEvent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC._TrackMouseEvent");
		/// <summary>
		/// An Enum method name; the qualified System.Enum type is in SystemEnum.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsDefined = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDefined");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME8");
		/// <summary>
		/// With Upper and NormalName, these texts match the members of
		/// System.Windows.Forms.CharacterCasing. The type names are in CharacterCasing and
		/// WinFormsCharacterCasing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Lower = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lower");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AquaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Aqua");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Upper = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Upper");
		/// <summary>
		/// A HatchStyle member text that contains digits. It is stored as one word with no
		/// separator between Percent and 90.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Percent90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Percent90");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangDanish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_DANISH");
		/// <summary>
		/// The bare type name shared by several qualified entries, for example System.Drawing.Color
		/// in SystemDrawingColor and com.ms.wfc.ui.Color in ComMsWfcUiColor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDefaultLanguage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDEFAULTLANGUAGE");
		/// <summary>
		/// One of the DATE_ flags; unlike DATE_SHORTDATE and DATE_LONGDATE, it has underscores
		/// between its words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateUseAltCalendar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DATE_USE_ALT_CALENDAR");
		/// <summary>
		/// A bare method name, with no type qualifier in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeginInit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeginInit");
		/// <summary>
		/// Paired with OnCheckStateChanged. The event names CheckedChanged and CheckStateChanged
		/// are held without the On prefix in their own fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnCheckedChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnCheckedChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftRightAlignment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeftRightAlignment");
		/// <summary>
		/// The prefix before the dot in every Lang.* text. For example, Lang + . + GetThreadLCID =
		/// Lang.GetThreadLCID, the text of LangGetThreadLcid.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyBrush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EmptyBrush");
		/// <summary>
		/// The single letter B; together with R and G these are the only one-letter texts among the
		/// channel fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlueChannel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("B");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDuplicate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Duplicate");
		/// <summary>
		/// The stored text spells Nolock with a lowercase l, unlike the field name. A
		/// case-sensitive comparison must use ImageList_DragShowNolock exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDragShowNoLock = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_DragShowNolock");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangJapanese = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_JAPANESE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Button");
		/// <summary>
		/// A namespace segment. With SystemNamespace and Drawing2D, it builds System + . + Drawing
		/// + . + Drawing2D = System.Drawing.Drawing2D, the prefix of DrawingHatchStyle and
		/// DrawingHatchBrush.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingHatchStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.HatchStyle");
		/// <summary>
		/// The Lang.GetStringType text; the CT_CTYPE1, CT_CTYPE2 and CT_CTYPE3 texts and the C1_,
		/// C2_ and C3_ flag groups are the related spellings kept in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetStringType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetStringType");
		/// <summary>
		/// The bare name; DrawingHatchBrush holds the qualified
		/// System.Drawing.Drawing2D.HatchBrush. SolidBrush is a separate bare brush name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HatchBrush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HatchBrush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DsBitfields = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dsBitfields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Europeterminator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_EUROPETERMINATOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangFrench = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_FRENCH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDrawEx = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_DrawEx");
		/// <summary>
		/// A CheckedListBox property name; the method texts GetItemChecked and SetItemChecked are
		/// held separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedIndices = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedIndices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapFullWidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_FULLWIDTH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangGermanSwiss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_GERMAN_SWISS");
		/// <summary>
		/// The bare type name; WinFormsBorder3DStyle holds the qualified form. Border3DSide differs
		/// only in its last word and is a different type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Border3DStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Border3DStyle");
		/// <summary>
		/// The bare enumeration name; the qualified form is in WinFormsBoundsSpecified, and
		/// SetBoundsCore is the related method text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoundsSpecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BoundsSpecified");
		/// <summary>
		/// CAL_SDAYNAME1 through CAL_SDAYNAME7 are all present, seven fields, in no numeric order:
		/// 6 and 3 first, then 4, 5 and 7, then 1 and 2.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangEnglishNz = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ENGLISH_NZ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YellowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Yellow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDestroy = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Destroy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME3");
		/// <summary>
		/// There are two Serbo-Croatian sublanguage texts, LATIN here and CYRILLIC in
		/// SublangSerboCroatianCyrillic. The primary LANG_SERBO_CROATIAN is separate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangSerboCroatianLatin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_SERBO_CROATIAN_LATIN");
		/// <summary>
		/// A lowercase member-style text. flags and iItem match member names of the Win32
		/// HDHITTESTINFO structure, whose name is in HdHitTestInfo.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlagsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flags");
		/// <summary>
		/// A calendar identifier, not a calendar-info type, despite the same CAL_ prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalJapan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_JAPAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleINegSignPosn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_INEGSIGNPOSN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Segmentseparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_SEGMENTSEPARATOR");
		/// <summary>
		/// LANG_USER_DEFAULT and LANG_SYSTEM_DEFAULT are distinct from LOCALE_USER_DEFAULT and
		/// LOCALE_SYSTEM_DEFAULT. Only the prefix differs, so each pair must be kept apart by exact
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangUserDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_USER_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangItalian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ITALIAN");
		/// <summary>
		/// A bare class name; SystemBrushes is the matching bare brushes-class text. Neither
		/// carries the System.Drawing qualifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemColors = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemColors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtrySpain = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_SPAIN");
		/// <summary>
		/// A bare method name, not qualified with any button type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformClick = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformClick");
		/// <summary>
		/// The Java string type; SystemString holds System.String and JavaLangStringBuffer the Java
		/// buffer type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaLangString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
		/// <summary>
		/// CAL_SMONTHNAME1 through CAL_SMONTHNAME13 are all present, thirteen fields. 10 appears
		/// first, and the later ones come as 4-6, 1-3, 7-9, 11, then 13 and 12.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName10 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME10");
		/// <summary>
		/// Together with SunkenInner and Sunken, three of the Sunken texts that differ only in
		/// their suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SunkenOuter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SunkenOuter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangCatalan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_CATALAN");
		/// <summary>
		/// A quoted qualified method name whose last segment starts with a lowercase p.
		/// PreProcessMessage holds the capitalized bare form, which is a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiAxHostPreProcessMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.AxHost.preProcessMessage'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtrySweden = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_SWEDEN");
		/// <summary>
		/// A bare property name; the interface type it relates to is qualified in
		/// ComponentModelISite.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Site = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Site");
		/// <summary>
		/// A com.ms.com name, a different namespace from the com.ms.wfc.io name in
		/// ComMsWfcIoIDataStream.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsComIStream = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com.IStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListGetIconSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_GetIconSize");
		/// <summary>
		/// Differs from TIME_NOSECONDS by the added MINUTESOR, so the shorter is not a prefix of
		/// the longer; each must be matched exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeNoMinutesOrSeconds = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TIME_NOMINUTESORSECONDS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDraw = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Draw");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListReplace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Replace");
		/// <summary>
		/// One of the date-format LOCALE_ numbers, alongside LOCALE_IDATE, LOCALE_ILDATE,
		/// LOCALE_IDAYLZERO and LOCALE_IMONLZERO.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleICentury = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ICENTURY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
		/// <summary>
		/// A SystemColors member name, kept bare with no type qualifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Desktop = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Desktop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetHue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHue");
		/// <summary>
		/// The country-name LOCALE_ texts spell the word two ways: CTRY in LOCALE_SABBREVCTRYNAME,
		/// LOCALE_SNATIVECTRYNAME and LOCALE_SISO3166CTRYNAME, and COUNTRY in LOCALE_SCOUNTRY and
		/// LOCALE_SENGCOUNTRY.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevCtryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVCTRYNAME");
		/// <summary>
		/// A Border3DStyle member text, one of the ten held here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bump = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bump");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Sunken = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sunken");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangThai = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_THAI");
		/// <summary>
		/// A member name that both BorderStyle and Border3DStyle-related code may refer to; the
		/// text itself names no type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Fixed3D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fixed3D");
		/// <summary>
		/// LOCALE_SMONGROUPING is for currency and LOCALE_SGROUPING for numbers. They differ only
		/// by MON, which is also the difference between LocaleSMonThousandSep and LocaleSThousand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonGrouping = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONGROUPING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangSwedish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_SWEDISH");
		/// <summary>
		/// A calendar-info text; it spells SERASTRING as one word after CAL_S.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSerastring = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SERASTRING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangUrdu = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_URDU");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangSystemDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_SYSTEM_DEFAULT");
		/// <summary>
		/// The platform string type; JavaLangString holds the Java counterpart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalGregorian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_GREGORIAN");
		/// <summary>
		/// The bare type name, whose members include TopName, BottomName, LeftName, RightName,
		/// MiddleName and AllName. The qualified form is in WinFormsBorder3DSide.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Border3DSide = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Border3DSide");
		/// <summary>
		/// A quoted name whose last segment is lowercase toString. It differs from the ToString
		/// field's text both by the qualifier and by case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiColorToString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.Color.toString'");
		/// <summary>
		/// This is the start of LOCALE_SABBREVMONTHNAME13 down to 10 in descending order; 1, 2, 3
		/// and 9 follow elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName13 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME13");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName11 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName10 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME10");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orange");
		/// <summary>
		/// A bare brush type name; EmptyBrush and HatchBrush are separate brush texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidBrush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SolidBrush");
		/// <summary>
		/// A Lang.* text in all capitals after the dot, matching the form of LangSortIdFromLcid,
		/// LangLangIdFromLcid, LangGetSublangId, LangMakeLcid and LangMakeLangId.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangPrimaryLangId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.PRIMARYLANGID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnHandleDestroyed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnHandleDestroyed");
		/// <summary>
		/// 4, 5 and 6 of the CAL_SMONTHNAME series sit together here; see CalSMonthName10 for where
		/// the rest are.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME6");
		/// <summary>
		/// A bare Control method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProcessMnemonic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ProcessMnemonic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDefaultMacCodePage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDEFAULTMACCODEPAGE");
		/// <summary>
		/// ComctlInitCommonControls holds the same text without the Ex suffix, so the shorter text
		/// is a prefix of this one. Only equality tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlInitCommonControlsEx = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.InitCommonControlsEx");
		/// <summary>
		/// The qualified void type name, with no Java counterpart held in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemVoid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangSlovak = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_SLOVAK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDecimal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDECIMAL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		/// <summary>
		/// A protected Control method name, related to the BoundsSpecified texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetBoundsCore = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBoundsCore");
		/// <summary>
		/// A capital-M Method; see MethodKind for the lowercase method text, a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListCreate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Create");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryIceland = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_ICELAND");
		/// <summary>
		/// The currency thousands separator text; LOCALE_SMONDECIMALSEP is in LocaleSMonDecimalSep
		/// and the plain number separators are in LocaleSThousand and LocaleSDecimal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonThousandSep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHOUSANDSEP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME5");
		/// <summary>
		/// A bare property name. CheckBoxCheckAlign holds the quoted qualified form and
		/// MapCheckAlign a separate method name containing it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME7");
		/// <summary>
		/// An ISO country-name text; LOCALE_SISO639LANGNAME in LocaleSIso639LangName is the ISO
		/// language counterpart, and only the digits and CTRY versus LANG differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSIso3166CtryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SISO3166CTRYNAME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSDayName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SDAYNAME2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSCurrency = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SCURRENCY");
		/// <summary>
		/// The qualified hatch brush type, under the System.Drawing.Drawing2D prefix built from the
		/// namespace segment fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingHatchBrush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.HatchBrush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryPortugal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_PORTUGAL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangArabic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_ARABIC");
		/// <summary>
		/// The only TBSTYLE_ text in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TbstyleWrappable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TBSTYLE_WRAPPABLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDragLeave = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_DragLeave");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnKeyPress = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnKeyPress");
		/// <summary>
		/// CAL_SABBREVDAYNAME1 through CAL_SABBREVDAYNAME7 are all present, seven fields: 1 and 3
		/// here, 4 to 7 together later, and 2 last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME1");
		/// <summary>
		/// The Java buffer type; no System.Text counterpart is held here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaLangStringBuffer = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.StringBuffer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevMonthName9 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVMONTHNAME9");
		/// <summary>
		/// A quoted qualified name whose last segment is lowercase valid; the apostrophes are part
		/// of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiBrushStyleValid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.BrushStyle.valid'");
		/// <summary>
		/// Together with SORT_JAPANESE_XJIS, one of two Japanese sort texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortJapaneseUnicode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_JAPANESE_UNICODE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckBox");
		/// <summary>
		/// The bare type name; SystemDrawingBitmap and ComMsWfcUiBitmap hold the platform and
		/// com.ms.wfc qualified forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Bitmap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bitmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Halfwidth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_HALFWIDTH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryMexico = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_MEXICO");
		/// <summary>
		/// The second of the pair with PtX; see that field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PtY = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pt_y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangSerboCroatianCyrillic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_SERBO_CROATIAN_CYRILLIC");
		/// <summary>
		/// The bare type name; WinFormsSelectionMode holds the qualified form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleINegCurr = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_INEGCURR");
		/// <summary>
		/// LOCALE_SABBREVDAYNAME1 through LOCALE_SABBREVDAYNAME7 are all present, seven fields,
		/// scattered: 2, 1, 6, 7 and 5 close together, with 3 and 4 much later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Arabicnumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_ARABICNUMBER");
		/// <summary>
		/// A ButtonState member name; ButtonState also has Pushed, Checked, Flat, Normal and All
		/// here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Inactive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inactive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSGrouping = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SGROUPING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME5");
		/// <summary>
		/// The method text; CheckStateChanged holds the event name without the On prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnCheckStateChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnCheckStateChanged");
		/// <summary>
		/// A SystemColors member name; ControlText and Control are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HighlightText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HighlightText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RaisedOuter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaisedOuter");
		/// <summary>
		/// Read and Write, in ImageListRead and ImageListWrite, are the stream-related ImageList_
		/// texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListRead = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Read");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetCyan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCyan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsBoundsSpecified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BoundsSpecified");
		/// <summary>
		/// A capital-letter macro form after Lang., the same form as LangLangIdFromLcid.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangSortIdFromLcid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.SORTIDFROMLCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangHungarian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_HUNGARIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Help");
		/// <summary>
		/// The qualified enumeration whose members are in Lower, Upper and NormalName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCharacterCasing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CharacterCasing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DsOffset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dsOffset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromImage");
		/// <summary>
		/// LOCALE_SDAYNAME1 through LOCALE_SDAYNAME7 are all present, seven fields: 2 here, then 6,
		/// 7, 4 and 5 together, and 3 and 1 later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Maximize");
		/// <summary>
		/// The field shares its name with the method inherited from object. Through the type name
		/// or an AtomTable-typed expression, GetHashCode resolves to this field, so calling the
		/// inherited method needs a cast to object first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetHashCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
		/// <summary>
		/// An uppercase structure name; its member-name texts are in DsBm, DsBmih, DsBitfields,
		/// DshSection and DsOffset.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dibsection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DIBSECTION");
		/// <summary>
		/// The Java class-object type; SystemType holds the platform System.Type text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom JavaLangClass = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCheck = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemCheck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GrayText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrayText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangFrenchCanadian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_FRENCH_CANADIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Ocd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ocd");
		/// <summary>
		/// The qualified bitmap type; Bitmap holds the bare name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingBitmap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Visible = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		/// <summary>
		/// See LangUserDefault: this LOCALE_ text and the LANG_ one differ only in the prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleUserDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_USER_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Red");
		/// <summary>
		/// The third CheckState member text, next to Checked and Unchecked.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Indeterminate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indeterminate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName9 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME9");
		/// <summary>
		/// The qualified base event-args type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEventArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangFinnish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_FINNISH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleITimeMarkPosn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ITIMEMARKPOSN");
		/// <summary>
		/// One of the many ImageList_ texts that share the Comctl32WFC. prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListGetImageInfo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_GetImageInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryBrazil = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_BRAZIL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryIreland = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_IRELAND");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDayLZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDAYLZERO");
		/// <summary>
		/// A bare collection method name, with Add, Insert, RemoveAt and CopyTo kept in their own
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Clear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidDiamond = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SolidDiamond");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME5");
		/// <summary>
		/// The qualified form of Border3DStyle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsBorder3DStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSPositiveSign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SPOSITIVESIGN");
		/// <summary>
		/// CAL_SABBREVMONTHNAME1 through 9 sit here in order; 10, 13 and 12 come later, and 11 is
		/// near the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName9 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME9");
		/// <summary>
		/// Mixed-case after Lang., like GetSystemDefaultLCID and GetUserDefaultLCID.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetThreadLcid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetThreadLCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangGermanAustrian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_GERMAN_AUSTRIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName11 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListAddMasked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_AddMasked");
		/// <summary>
		/// Despite the field name, the text is the quoted com.ms.wfc.ui.CheckBox.setTextAlign, with
		/// a lowercase set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxSetTextAlign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.CheckBox.setTextAlign'");
		/// <summary>
		/// The qualified component site interface.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComponentModelISite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.ISite");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleICountry = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ICOUNTRY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGreek = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_GREEK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListDragEnter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_DragEnter");
		/// <summary>
		/// The qualified point type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingPoint = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharacterCasing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharacterCasing");
		/// <summary>
		/// Like GetHashCode, this field shares its name with an inherited object method, so a bare
		/// ToString inside this class means the field. Calling the method on an AtomTable-typed
		/// value needs a cast to object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSList = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SLIST");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangEnglishAus = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ENGLISH_AUS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDATE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSDayName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SDAYNAME1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListGetImageCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_GetImageCount");
		/// <summary>
		/// A bare method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WmReflectCommand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WmReflectCommand");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleILDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ILDATE");
		/// <summary>
		/// A Border3DStyle member text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Adjust = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Adjust");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSTimeFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_STIMEFORMAT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Cross = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cross");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME3");
		/// <summary>
		/// FromArgb and ToArgb are paired texts; the quoted qualified System.Drawing.Color.FromArgb
		/// is in ComMsWfcDrawingColorFromArgb.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromArgb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromArgb");
		/// <summary>
		/// A color name; see MakeTransparent for the method text that contains it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Transparent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transparent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapKatakana = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_KATAKANA");
		/// <summary>
		/// A name text ending in a digit, kept as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewParam2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewParam2");
		/// <summary>
		/// The qualified checkbox type; CheckBox holds the bare name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCheckBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangDutch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_DUTCH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangChineseTraditional = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_CHINESE_TRADITIONAL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryNetherlands = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_NETHERLANDS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InactiveCaption = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveCaption");
		/// <summary>
		/// CT_CTYPE1, CT_CTYPE2 and CT_CTYPE3 are in three consecutive fields, stored as 2, 3, 1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtCtype2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CT_CTYPE2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtCtype3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CT_CTYPE3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtCtype1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CT_CTYPE1");
		/// <summary>
		/// A bare method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dispose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListLoadImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_LoadImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DsBm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dsBm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Whitespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_WHITESPACE");
		/// <summary>
		/// See LocaleIFirstDayOfWeek.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIFirstWeekOfYear = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IFIRSTWEEKOFYEAR");
		/// <summary>
		/// The TCI_ texts are SRCFONTSIG, SRCCODEPAGE and SRCCHARSET.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TciSrcFontSig = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TCI_SRCFONTSIG");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangNorwegian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_NORWEGIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MiddleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Middle");
		/// <summary>
		/// A bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDigits = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDIGITS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListAdd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InfoText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InfoText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetEditStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEditStyle");
		/// <summary>
		/// See LocaleIDefaultAnsiCodePage for the four code-page texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDefaultEbcdicCodePage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDEFAULTEBCDICCODEPAGE");
		/// <summary>
		/// The bare enumeration name; WinFormsButtonState holds the qualified form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ButtonState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundColor");
		/// <summary>
		/// An AxHost-related property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContainingControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContainingControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DarkVertical = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DarkVertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveCaptionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveCaptionText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Commonseparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_COMMONSEPARATOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangTurkish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_TURKISH");
		/// <summary>
		/// The platform root type; JavaLangObject holds the Java one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListGetDragImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_GetDragImage");
		/// <summary>
		/// The bare enumeration name; WinFormsBorderStyle holds the qualified form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangPortuguese = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_PORTUGUESE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Symbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_SYMBOL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Drawing2D = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing2D");
		/// <summary>
		/// A bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Items = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Kashida = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_KASHIDA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Space = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_SPACE");
		/// <summary>
		/// The qualified form of SelectionMode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsSelectionMode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormIgnoreNonSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORM_IGNORENONSPACE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSEngCurrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SENGCURRNAME");
		/// <summary>
		/// 10, 13 and 12 of the CAL_SABBREVMONTHNAME series sit here; 11 is near the end of the
		/// class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName10 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME10");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName13 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME13");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME12");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleS2359 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_S2359");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleILZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ILZERO");
		/// <summary>
		/// The DIBSECTION member text with the extra h after ds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DshSection = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dshSection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListMerge = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Merge");
		/// <summary>
		/// A bare name, plural, kept as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSIso639LangName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SISO639LANGNAME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalTaiwan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_TAIWAN");
		/// <summary>
		/// The quoted qualified property text, with capital C in CheckAlign. CheckBoxSetTextAlign,
		/// by contrast, uses the com.ms.wfc.ui prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxCheckAlign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.CheckBox.CheckAlign'");
		/// <summary>
		/// A calendar-info text beginning CAL_I, marking a number, like CAL_IYEAROFFSETRANGE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalIcalIntValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_ICALINTVALUE");
		/// <summary>
		/// An AxHost method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetOcx = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetOcx");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalHebrew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_HEBREW");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BrushName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Brush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Etched = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Etched");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevDayName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVDAYNAME2");
		/// <summary>
		/// Lowercase i followed by Item, kept exactly as written; see FlagsName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IItem = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("iItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSLongDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SLONGDATE");
		/// <summary>
		/// A bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Lefttoright = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_LEFTTORIGHT");
		/// <summary>
		/// The only NLS_ text in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NlsValidLocaleMask = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NLS_VALID_LOCALE_MASK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Raised = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Raised");
		/// <summary>
		/// Despite the field name, the stored text is SORT_CHINESE_UNICODE. SortChinesePrc holds
		/// SORT_CHINESE_PRC and SortChinesePrcp holds SORT_CHINESE_PRCP.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortChinesePrc2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_CHINESE_UNICODE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapHiragana = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_HIRAGANA");
		/// <summary>
		/// Paired with ImageListGetIconSize; the two differ only by Set versus Get.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListSetIconSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_SetIconSize");
		/// <summary>
		/// Mixed-case after Lang., matching the other call-style texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetLocaleInfo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetLocaleInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnClick = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnClick");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowFrame = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WindowFrame");
		/// <summary>
		/// This field hides both object.Equals methods within this type. AtomTable.Equals(a, b)
		/// does not compile as a call; write object.Equals(a, b) instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Equals = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangItalian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_ITALIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangBahasa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_BAHASA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangEnglish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_ENGLISH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleITlZero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ITLZERO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Hiragana = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_HIRAGANA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeNoTimeMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TIME_NOTIMEMARKER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonDecimalSep = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONDECIMALSEP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME5");
		/// <summary>
		/// An all-capital macro form after Lang.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangLangIdFromLcid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.LANGIDFROMLCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME3");
		/// <summary>
		/// This extends WinFormsAxHost's text with a nested type segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsAxHostState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AxHost.State");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME1");
		/// <summary>
		/// A bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InactiveBorder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Nonspacing = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_NONSPACING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListWrite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Write");
		/// <summary>
		/// One of two Korean sort texts, with SORT_KOREAN_UNICODE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortKoreanKsc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_KOREAN_KSC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSSortName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SSORTNAME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangChineseSimplified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_CHINESE_SIMPLIFIED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalThai = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_THAI");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangRhaetoRoman = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_RHAETO_ROMAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhiteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("White");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangNorwegianNynorsk = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_NORWEGIAN_NYNORSK");
		/// <summary>
		/// The qualified platform color type; ComMsWfcUiColor holds the com.ms.wfc counterpart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListGetBkColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_GetBkColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsBorder3DSide = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DSide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIPosSymPrecedes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IPOSSYMPRECEDES");
		/// <summary>
		/// A bare property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// Lowercase, unlike most member-name texts here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Specified = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("specified");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSNativeLangName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SNATIVELANGNAME");
		/// <summary>
		/// The qualified type-object type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemBrushes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemBrushes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Diacritic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_DIACRITIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryAustralia = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_AUSTRALIA");
		/// <summary>
		/// Together with Add, RemoveAt, Clear and CopyTo, these are bare collection method names
		/// kept in separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Insert = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedChanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListCopy = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Copy");
		/// <summary>
		/// Paired with DetachSink.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateSink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateSink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Punct = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_PUNCT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListSetDragCursorImage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_SetDragCursorImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListEndDrag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_EndDrag");
		/// <summary>
		/// LOCALE_USE_CP_ACP and LOCALE_NOUSEROVERRIDE are flag texts, not info types, though they
		/// share the LOCALE_ prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleUseCpAcp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_USE_CP_ACP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDefaultCountry = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDEFAULTCOUNTRY");
		/// <summary>
		/// This field hides object.GetType. On an expression typed as AtomTable, GetType() resolves
		/// to this static field and does not compile; cast to object to call the method.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName9 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME9");
		/// <summary>
		/// Has no trailing dot; WinFormsAnchorStylesPrefix holds the dotted form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsAnchorStyles = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AnchorStyles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryUnitedStates = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_UNITED_STATES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WindowText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangKorean = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_KOREAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Highlight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Highlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Info = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDATE");
		/// <summary>
		/// The qualified brush base type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemDrawingBrush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Brush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSShortDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SSHORTDATE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsBorderStyle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName11 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlLightLight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlLightLight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName13 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME13");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSMonthName12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SMONTHNAME12");
		/// <summary>
		/// The com.ms.wfc bitmap type; the quoted ComMsWfcUiBitmapGetGraphics extends this text
		/// with a member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiBitmap = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ui.Bitmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TciSrcCodePage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TCI_SRCCODEPAGE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapUpperCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_UPPERCASE");
		/// <summary>
		/// See MethodKind.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstructorKind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("constructor");
		/// <summary>
		/// The name text only; as a static field it does not affect object finalization of any
		/// instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Finalize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetYellow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetYellow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreProcessMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreProcessMessage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryPrChina = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_PRCHINA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleINegSymPrecedes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_INEGSYMPRECEDES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsButton = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Button");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Xdigit = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_XDIGIT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangFrench = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_FRENCH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DetachSink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DetachSink");
		/// <summary>
		/// Differs from SORT_CHINESE_PRC only by the final P.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortChinesePrcp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_CHINESE_PRCP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryNewZealand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_NEW_ZEALAND");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Add = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		/// <summary>
		/// Despite the ComMsWfc field name, the stored text is the quoted
		/// System.Drawing.Color.FromArgb.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcDrawingColorFromArgb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Color.FromArgb'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangSysDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_SYS_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangSpanish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_SPANISH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Blockseparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_BLOCKSEPARATOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsButtonState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ButtonState");
		/// <summary>
		/// See FromArgb.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToArgb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToArgb");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangGerman = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_GERMAN");
		/// <summary>
		/// See CreateHandle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DestroyHandle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DestroyHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoCheck = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCheck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TvmSetBkColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TVM_SETBKCOLOR");
		/// <summary>
		/// See ToOADate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FromOADate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromOADate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Menu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIPosSignPosn = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IPOSSIGNPOSN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangEnglishUk = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ENGLISH_UK");
		/// <summary>
		/// See SetItemCheckState.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemCheckState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemCheckState");
		/// <summary>
		/// A bare method name; the message type is qualified in WinFormsMessage.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WndProc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WndProc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleS1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_S1159");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppWorkspace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppWorkspace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryItaly = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_ITALY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangEnglishUs = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ENGLISH_US");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveBorder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveBorder");
		/// <summary>
		/// A bare method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Clone = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSLongDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SLONGDATE");
		/// <summary>
		/// The first namespace segment; see WindowsName and DrawingName for how the segments join.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// See ComctlInitCommonControlsEx: this text is a prefix of that one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlInitCommonControls = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.InitCommonControls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateShortDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DATE_SHORTDATE");
		/// <summary>
		/// A com.ms.win32 structure name in uppercase; LocaleFontSignature is the related LOCALE_
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWin32LocaleSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.win32.LOCALESIGNATURE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSCountry = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SCOUNTRY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyTo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CyanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cyan");
		/// <summary>
		/// See IsDefined.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemEnum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangSpanishModern = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_SPANISH_MODERN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortJapaneseXjis = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_JAPANESE_XJIS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSShortDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SSHORTDATE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSMonthName2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SMONTHNAME2");
		/// <summary>
		/// See Insert.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangItalianSwiss = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ITALIAN_SWISS");
		/// <summary>
		/// Mixed-case LCMapString after Lang.; see LcmapHalfWidth for the flag texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangLcMapString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.LCMapString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortChinesePrc = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_CHINESE_PRC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Blank = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_BLANK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Checked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RestoreName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Restore");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSNativeDigits = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SNATIVEDIGITS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetBlack = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBlack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlDark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlDark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetUserDefaultLcid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetUserDefaultLCID");
		/// <summary>
		/// The bare form of WinFormsAxHost.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AxHost = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AxHost");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListSetBkColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_SetBkColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlDarkDark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlDarkDark");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListSetImageCount = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_SetImageCount");
		/// <summary>
		/// The bare name; ComMsWfcUiPalette holds the com.ms.wfc form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Palette = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Palette");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapLowerCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_LOWERCASE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListReplaceIcon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_ReplaceIcon");
		/// <summary>
		/// A qualified container type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsContainerControl = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ContainerControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSNativeCtryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SNATIVECTRYNAME");
		/// <summary>
		/// See WndProc.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetUserDefaultLangId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetUserDefaultLangID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSThousand = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_STHOUSAND");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSIntlSymbol = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SINTLSYMBOL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangCzech = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_CZECH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevLangName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVLANGNAME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Righttoleft = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_RIGHTTOLEFT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DialogResult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DialogResult");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangEnglishEire = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_ENGLISH_EIRE");
		/// <summary>
		/// An AxHost method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttachInterfaces = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AttachInterfaces");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSAbbrevDayName4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SABBREVDAYNAME4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryJapan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_JAPAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Minimize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minimize");
		/// <summary>
		/// See ComMsComIStream.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcIoIDataStream = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.io.IDataStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangRomanian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_ROMANIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalHijri = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_HIJRI");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Graphics = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Graphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Gray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Alpha = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_ALPHA");
		/// <summary>
		/// Paired with Lang.CompareStringA; the texts differ only in the last letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangCompareStringW = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.CompareStringW");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangFrenchBelgian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_FRENCH_BELGIAN");
		/// <summary>
		/// See FlagsName for this structure's member texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HdHitTestInfo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HDHITTESTINFO");
		/// <summary>
		/// The prefix stored inside every ImageList_ entry and the InitCommonControls texts:
		/// Comctl32WFC + . + ImageList_Add = Comctl32WFC.ImageList_Add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComctlNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateLongDate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DATE_LONGDATE");
		/// <summary>
		/// A keyword text held as a plain string atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeOfKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LcmapSortKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCMAP_SORTKEY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormIgnoreKanaType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORM_IGNOREKANATYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCheckedListBox = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckedListBox");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Vowelmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_VOWELMARK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIPaperSize = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IPAPERSIZE");
		/// <summary>
		/// A qualified form type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsForm = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDigitSubstitution = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDIGITSUBSTITUTION");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangCompareStringA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.CompareStringA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1Lower = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1_LOWER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtrySwitzerland = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_SWITZERLAND");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryBelgium = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_BELGIUM");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bottom");
		/// <summary>
		/// The bare type name for ToOADate and FromOADate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
		/// <summary>
		/// Lowercase bmp with no leading dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BmpExtension = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bmp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Katakana = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_KATAKANA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleILanguage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ILANGUAGE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangPortugueseBrazilian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_PORTUGUESE_BRAZILIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetSystemDefaultLangId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.GetSystemDefaultLangID");
		/// <summary>
		/// LangMakeLangId holds the companion macro. The two differ by LCID versus LANGID.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangMakeLcid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.MAKELCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIDefaultCodePage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IDEFAULTCODEPAGE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollBar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C2Otherneutral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C2_OTHERNEUTRAL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateChanged = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckStateChanged");
		/// <summary>
		/// A qualified base type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemMarshalByRefObject = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MarshalByRefObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangSpanish = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_SPANISH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Window");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalKorea = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_KOREA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryUnitedKingdom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_UNITED_KINGDOM");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListGetIcon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_GetIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryFrance = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_FRANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MagentaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Magenta");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryDenmark = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_DENMARK");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleITime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ITIME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangRussian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_RUSSIAN");
		/// <summary>
		/// See WinFormsItemCheckEventArgs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnItemCheck = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnItemCheck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIMeasure = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IMEASURE");
		/// <summary>
		/// A quoted com.ms.wfc name whose last segment is lowercase getGraphics.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiBitmapGetGraphics = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.wfc.ui.Bitmap.getGraphics'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSaturation = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSaturation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemChecked = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemChecked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InactiveCaptionText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InactiveCaptionText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Alpha = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_ALPHA");
		/// <summary>
		/// The stored text is Lang.SUBLANGID, with no Get, despite the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangGetSublangId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.SUBLANGID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSNegativeSign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SNEGATIVESIGN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSTime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_STIME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Green");
		/// <summary>
		/// See CalIcalIntValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalIYearOffsetRange = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_IYEAROFFSETRANGE");
		/// <summary>
		/// The last segment of System.Windows.Forms; see WindowsName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryTaiwan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_TAIWAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIPosSepBySpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IPOSSEPBYSPACE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryGermany = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_GERMANY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryCanada = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_CANADA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListRemove = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DarkGrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DarkGray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangPortuguese = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_PORTUGUESE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortChineseBig5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SORT_CHINESE_BIG5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Pushed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pushed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiPalette = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ui.Palette");
		/// <summary>
		/// A CheckBox property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangSerboCroatian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_SERBO_CROATIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComMsWfcUiColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ui.Color");
		/// <summary>
		/// A method name that contains CheckAlign; it equals neither CheckAlign text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MapCheckAlign = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MapCheckAlign");
		/// <summary>
		/// A member name in Border3DSide and ButtonState.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("All");
		/// <summary>
		/// The only ENUM_ text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnumAllCalendars = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ENUM_ALL_CALENDARS");
		/// <summary>
		/// The last member of the CAL_SABBREVMONTHNAME series, completing 1 through 13.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalSAbbrevMonthName11 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CAL_SABBREVMONTHNAME11");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C3Notapplicable = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C3_NOTAPPLICABLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangBulgarian = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_BULGARIAN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangMakeLangId = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lang.MAKELANGID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormIgnoreKashida = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORM_IGNOREKASHIDA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListBeginDrag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Comctl32WFC.ImageList_BeginDrag");
		/// <summary>
		/// See CheckOnClick.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeDCheckBoxes = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeDCheckBoxes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryNorway = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_NORWAY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSEngCountry = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SENGCOUNTRY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSNativeCurrName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SNATIVECURRNAME");
		/// <summary>
		/// A four-segment namespace, System.Windows.Forms.Design, plus the type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsDesignAnchorEditor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Design.AnchorEditor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryAustria = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_AUSTRIA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormIgnoreCase = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORM_IGNORECASE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Horizontal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIOptionalCalendar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IOPTIONALCALENDAR");
		/// <summary>
		/// The qualified form; WinFormsCreateParamsType holds only the bare CreateParams.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCreateParams = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CreateParams");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlLight = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlLight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleNoUserOverride = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_NOUSEROVERRIDE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SublangDutch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SUBLANG_DUTCH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CtryDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CTRY_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSystemDefault = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SYSTEM_DEFAULT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColor = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		/// <summary>
		/// The text ends in capital HSB, unlike the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorFromHsb = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorFromHSB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCheckState = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleIIntlCurrDigits = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_IINTLCURRDIGITS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForwardDiagonal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForwardDiagonal");
		/// <summary>
		/// A member of CharacterCasing and ButtonState.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Normal");
		/// <summary>
		/// See ComMsWin32LocaleSignature.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleFontSignature = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_FONTSIGNATURE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TciSrcCharset = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TCI_SRCCHARSET");
		/// <summary>
		/// A SystemColors member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HotTrack = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotTrack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleICalendarType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_ICALENDARTYPE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocaleSYearMonth = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOCALE_SYEARMONTH");
		/// <summary>
		/// Paired with DestroyHandle.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateHandle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateHandle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LangHebrew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LANG_HEBREW");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SunkenInner = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SunkenInner");
		/// <summary>
		/// Despite the WinForms field name, the text is the bare CreateParams; WinFormsCreateParams
		/// holds the qualified form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsCreateParamsType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateParams");
	}
}
