/*
 * Holds one shared StringAtom for each identifier name the mapping code refers to, so callers
 * reuse a single prebuilt atom instead of constructing a new one each time. Every member is a
 * public static field whose initializer passes a fixed string to the StringAtom constructor. The
 * runtime runs these initializers once, before the class is first used; the class has no methods
 * and no other state. The strings fall into families: Windows locale, calendar, language,
 * sublanguage, country, character-type, string-mapping, comparison, sort and date/time flag names;
 * method names qualified with "Lang." or "Comctl32WFC."; and a few structure, member and type
 * names. Fields are declared in no order, so a numbered family such as the month names is spread
 * across the class.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.NlsConstants
{
    /// <summary>
    /// NlsConstantTable declares no constructor, so the compiler supplies a public parameterless
    /// one, but an instance carries no data. Every value is reached through the type name, for
    /// example NlsConstantTable.LocaleSDecimal. Each field holds one object built at type
    /// initialization, so all readers share that same instance rather than a copy.
    /// </summary>
    public class NlsConstantTable
    {
        /// <summary>
        /// The C3_ strings form the third character-type family, alongside C1_ and C2_. They pair
        /// with CtCtype3 (CT_CTYPE3) declared further down. Field names copy the text's spelling
        /// but not its case: the text here is fully upper case, while the field is written
        /// C3VowelMark.
        /// </summary>
        public static StringAtom C3VowelMark = new StringAtom("C3_VOWELMARK");
        /// <summary>
        /// The calendar abbreviated day names use the spelling CalSabbrevDayName with a lower-case
        /// "a", unlike CalSAbbrevMonthName. C# names are case-sensitive, so code must use this
        /// exact spelling. The family covers 1 through 7: 7 is here, 1 to 3 follow directly, 6 sits
        /// in the middle of the class and 4 and 5 are the last two fields.
        /// </summary>
        public static StringAtom CalSabbrevDayName7 = new StringAtom ( "CAL_SABBREVDAYNAME7" );
        public static StringAtom CalJapan = new StringAtom ( "CAL_JAPAN" );
        public static StringAtom CalSabbrevDayName1 = new StringAtom ( "CAL_SABBREVDAYNAME1" );
        public static StringAtom CalSabbrevDayName2 = new StringAtom ( "CAL_SABBREVDAYNAME2" );
        public static StringAtom CalSabbrevDayName3 = new StringAtom ( "CAL_SABBREVDAYNAME3" );
        /// <summary>
        /// CTRY_ strings name countries. Each field is the text in mixed case without underscores,
        /// for example CTRY_NEW_ZEALAND becomes CtryNewZealand and CTRY_PRCHINA becomes
        /// CtryPrChina. CtryDefault, declared later, is the only entry in this family that names no
        /// country.
        /// </summary>
        public static StringAtom CtryMexico = new StringAtom ( "CTRY_MEXICO" );
        /// <summary>
        /// CAL_SMONTHNAME runs from 1 to 13, all present but split across the class. Code that
        /// builds a field choice from a month number therefore has thirteen slots, not twelve. For
        /// month 11 it resolves to this field, and for month 13 to the next-but-one field. The
        /// LOCALE_SMONTHNAME, LOCALE_SABBREVMONTHNAME and CAL_SABBREVMONTHNAME families also run
        /// from 1 to 13.
        /// </summary>
        public static StringAtom CalSMonthName11 = new StringAtom ( "CAL_SMONTHNAME11" );
        /// <summary>
        /// Method-style strings carry the prefix "Lang." followed by the function name, keeping
        /// that name's original case, as in MAKELCID or GetUserDefaultLangID. The prefix matches
        /// the text of LangName ("Lang"), but it is written out in each literal rather than built
        /// from that field. Renaming the prefix therefore means editing every "Lang." literal as
        /// well as LangName.
        /// </summary>
        public static StringAtom LangMakeLcid = new StringAtom("Lang.MAKELCID");
        public static StringAtom CalSMonthName13 = new StringAtom ( "CAL_SMONTHNAME13" );
        public static StringAtom CalSMonthName12 = new StringAtom ( "CAL_SMONTHNAME12" );
        /// <summary>
        /// LANG_ strings name primary languages, while SUBLANG_ strings name variants within a
        /// language. A SUBLANG_ entry such as SUBLANG_FRENCH_BELGIAN appears here without any link
        /// to LANG_FRENCH. Any pairing between the two families is left to the code that uses them.
        /// </summary>
        public static StringAtom LangTurkish = new StringAtom ( "LANG_TURKISH" );
        public static StringAtom LocaleIFirstWeekOfYear = new StringAtom ( "LOCALE_IFIRSTWEEKOFYEAR" );
        public static StringAtom LocaleSAbbrevMonthName7 = new StringAtom ( "LOCALE_SABBREVMONTHNAME7" );
        public static StringAtom LangSerboCroatian = new StringAtom ( "LANG_SERBO_CROATIAN" );
        public static StringAtom CalSDayName6 = new StringAtom ( "CAL_SDAYNAME6" );
        public static StringAtom LangGerman = new StringAtom ( "LANG_GERMAN" );
        public static StringAtom LocaleSThousand = new StringAtom ( "LOCALE_STHOUSAND" );
        public static StringAtom C3NonSpacing = new StringAtom ( "C3_NONSPACING" );
        public static StringAtom LocaleSAbbrevMonthName13 = new StringAtom ( "LOCALE_SABBREVMONTHNAME13" );
        public static StringAtom LocaleSAbbrevCtryName = new StringAtom ( "LOCALE_SABBREVCTRYNAME" );
        /// <summary>
        /// Strings for the image-list and common-control functions start with "Comctl32WFC.", which
        /// is the text of Comctl32Library. As with the "Lang." group, the prefix is repeated in
        /// each literal. For example, the text here is Comctl32Library's text plus "." plus
        /// "ImageList_GetIconSize", and changing the library name requires editing every one of
        /// these literals.
        /// </summary>
        public static StringAtom Comctl32ImageListGetIconSize = new StringAtom("Comctl32WFC.ImageList_GetIconSize");
        /// <summary>
        /// The digits in LOCALE_S1159 and LOCALE_S2359 are part of the text and must be kept
        /// exactly. LocaleS2359 is declared much further down and is the partner entry to this one.
        /// </summary>
        public static StringAtom LocaleS1159 = new StringAtom ( "LOCALE_S1159" );
        public static StringAtom C2Whitespace = new StringAtom ( "C2_WHITESPACE" );
        public static StringAtom EnumAllCalendars = new StringAtom ( "ENUM_ALL_CALENDARS" );
        public static StringAtom LocaleSMonthName6 = new StringAtom ( "LOCALE_SMONTHNAME6" );
        public static StringAtom LocaleSMonthName7 = new StringAtom ( "LOCALE_SMONTHNAME7" );
        public static StringAtom LocaleSMonthName4 = new StringAtom ( "LOCALE_SMONTHNAME4" );
        public static StringAtom LocaleSMonthName5 = new StringAtom ( "LOCALE_SMONTHNAME5" );
        public static StringAtom LangGetUserDefaultLangId = new StringAtom("Lang.GetUserDefaultLangID");
        public static StringAtom LocaleSMonthName3 = new StringAtom ( "LOCALE_SMONTHNAME3" );
        /// <summary>
        /// DATE_ strings form a small flag family of three: short date here, long date, and use of
        /// the alternate calendar, both further down. They sit apart from the LOCALE_SSHORTDATE and
        /// CAL_SSHORTDATE field names, which are different strings despite the similar wording.
        /// </summary>
        public static StringAtom DateShortDate = new StringAtom ( "DATE_SHORTDATE" );
        public static StringAtom Comctl32InitCommonControls = new StringAtom("Comctl32WFC.InitCommonControls");
        public static StringAtom Comctl32ImageListGetBkColor = new StringAtom("Comctl32WFC.ImageList_GetBkColor");
        public static StringAtom LocaleSMonthName9 = new StringAtom ( "LOCALE_SMONTHNAME9" );
        public static StringAtom LocaleSShortDate = new StringAtom ( "LOCALE_SSHORTDATE" );
        /// <summary>
        /// Lang.GetStringType belongs with the three CT_CTYPE selectors and the C1_, C2_ and C3_
        /// type names in this class. Each CT_CTYPE number matches the prefix of one type family, so
        /// CT_CTYPE2 goes with the C2_ names.
        /// </summary>
        public static StringAtom LangGetStringType = new StringAtom("Lang.GetStringType");
        /// <summary>
        /// Unlike the LOCALE_ names, this text is a dotted, package-style qualified name ending in
        /// LOCALESIGNATURE. The field name drops the qualifier, so the field name alone does not
        /// show the dotted text.
        /// </summary>
        public static StringAtom LocaleSignature = new StringAtom ( "com.ms.win32.LOCALESIGNATURE" );
        public static StringAtom CalSDayName4 = new StringAtom ( "CAL_SDAYNAME4" );
        public static StringAtom CalSDayName5 = new StringAtom ( "CAL_SDAYNAME5" );
        /// <summary>
        /// SUBLANG_ variants include the generic SUBLANG_NEUTRAL, SUBLANG_DEFAULT and
        /// SUBLANG_SYS_DEFAULT further down, next to the regional ones. Field names join the words
        /// in mixed case, for example SUBLANG_SERBO_CROATIAN_CYRILLIC becomes
        /// SublangSerboCroatianCyrillic.
        /// </summary>
        public static StringAtom SublangFrenchBelgian = new StringAtom ( "SUBLANG_FRENCH_BELGIAN" );
        public static StringAtom LocaleIOptionalCalendar = new StringAtom ( "LOCALE_IOPTIONALCALENDAR" );
        public static StringAtom CtryIceland = new StringAtom ( "CTRY_ICELAND" );
        public static StringAtom CalSDayName1 = new StringAtom ( "CAL_SDAYNAME1" );
        /// <summary>
        /// SORT_ strings name sort orders. The ten present are: Chinese PRC, PRCP, Big5 and
        /// Unicode; Korean KSC and Unicode; Japanese Unicode and XJIS; German phone book; and
        /// SORT_DEFAULT. SORT_CHINESE_PRC and SORT_CHINESE_PRCP are separate entries that differ
        /// only by the final letter.
        /// </summary>
        public static StringAtom SortChinesePrc = new StringAtom("SORT_CHINESE_PRC");
        public static StringAtom SublangEnglishUk = new StringAtom ( "SUBLANG_ENGLISH_UK" );
        public static StringAtom Comctl32ImageListDragShowNolock = new StringAtom("Comctl32WFC.ImageList_DragShowNolock");
        public static StringAtom SublangGermanSwiss = new StringAtom ( "SUBLANG_GERMAN_SWISS" );
        public static StringAtom SublangFrenchSwiss = new StringAtom ( "SUBLANG_FRENCH_SWISS" );
        /// <summary>
        /// C1_ strings form the first character-type family: space, lower, upper, digit, punct,
        /// cntrl, blank, xdigit and alpha. Their fields use the same mixed-case rule, so C1_XDIGIT
        /// becomes C1XDigit and C1_CNTRL becomes C1Cntrl.
        /// </summary>
        public static StringAtom C1Space = new StringAtom ( "C1_SPACE" );
        public static StringAtom LocaleIDigits = new StringAtom ( "LOCALE_IDIGITS" );
        /// <summary>
        /// C2_ strings form the second character-type family, covering direction and number or
        /// separator classes. Field names follow the text's word breaks, so C2_EUROPENUMBER becomes
        /// C2EuropeNumber and C2_NOTAPPLICABLE becomes C2NotApplicable.
        /// </summary>
        public static StringAtom C2LeftToRight = new StringAtom ( "C2_LEFTTORIGHT" );
        public static StringAtom SublangEnglishUs = new StringAtom ( "SUBLANG_ENGLISH_US" );
        public static StringAtom LocaleSIntlSymbol = new StringAtom ( "LOCALE_SINTLSYMBOL" );
        public static StringAtom CtryBelgium = new StringAtom ( "CTRY_BELGIUM" );
        public static StringAtom LocaleICurrency = new StringAtom ( "LOCALE_ICURRENCY" );
        public static StringAtom SublangDutchBelgian = new StringAtom ( "SUBLANG_DUTCH_BELGIAN" );
        public static StringAtom LangDutch = new StringAtom ( "LANG_DUTCH" );
        /// <summary>
        /// Lang.LCMapString goes with the LCMAP_ flag names in this class: lowercase, uppercase,
        /// katakana, hiragana, sort key, half width and full width. The "LCMap" case in this field
        /// name differs from the "LcMap" used for the flag fields, so search for both spellings.
        /// </summary>
        public static StringAtom LangLCMapString = new StringAtom("Lang.LCMapString");
        public static StringAtom SublangItalian = new StringAtom ( "SUBLANG_ITALIAN" );
        public static StringAtom Comctl32ImageListCreate = new StringAtom("Comctl32WFC.ImageList_Create");
        public static StringAtom LocaleINegSepBySpace = new StringAtom ( "LOCALE_INEGSEPBYSPACE" );
        public static StringAtom LangLangIdFromLcid = new StringAtom("Lang.LANGIDFROMLCID");
        public static StringAtom C3Symbol = new StringAtom ( "C3_SYMBOL" );
        /// <summary>
        /// NORM_ strings are the ignore flags used with the comparison entries Lang.CompareStringA
        /// and Lang.CompareStringW. Six are present: kashida, non-space, symbols, kana type, case
        /// and width.
        /// </summary>
        public static StringAtom NormIgnoreKashida = new StringAtom ( "NORM_IGNOREKASHIDA" );
        public static StringAtom CalSDayName7 = new StringAtom ( "CAL_SDAYNAME7" );
        public static StringAtom LocaleINegCurr = new StringAtom ( "LOCALE_INEGCURR" );
        public static StringAtom CalSMonthName3 = new StringAtom ( "CAL_SMONTHNAME3" );
        public static StringAtom CalSDayName2 = new StringAtom ( "CAL_SDAYNAME2" );
        public static StringAtom CalSDayName3 = new StringAtom ( "CAL_SDAYNAME3" );
        public static StringAtom CalSMonthName7 = new StringAtom ( "CAL_SMONTHNAME7" );
        public static StringAtom LocaleICalendarType = new StringAtom ( "LOCALE_ICALENDARTYPE" );
        public static StringAtom CalSMonthName9 = new StringAtom ( "CAL_SMONTHNAME9" );
        public static StringAtom LangFinnish = new StringAtom ( "LANG_FINNISH" );
        public static StringAtom CtryNetherlands = new StringAtom ( "CTRY_NETHERLANDS" );
        public static StringAtom Comctl32ImageListWrite = new StringAtom("Comctl32WFC.ImageList_Write");
        public static StringAtom LangKorean = new StringAtom ( "LANG_KOREAN" );
        public static StringAtom CalSCalName = new StringAtom ( "CAL_SCALNAME" );
        public static StringAtom C1Lower = new StringAtom ( "C1_LOWER" );
        public static StringAtom CtryNewZealand = new StringAtom ( "CTRY_NEW_ZEALAND" );
        public static StringAtom LocaleSIso639LangName = new StringAtom ( "LOCALE_SISO639LANGNAME" );
        public static StringAtom SublangSpanishMexican = new StringAtom ( "SUBLANG_SPANISH_MEXICAN" );
        public static StringAtom LocaleSCountry = new StringAtom ( "LOCALE_SCOUNTRY" );
        public static StringAtom CalHebrew = new StringAtom ( "CAL_HEBREW" );
        public static StringAtom CalSAbbrevMonthName4 = new StringAtom ( "CAL_SABBREVMONTHNAME4" );
        public static StringAtom CalSAbbrevMonthName6 = new StringAtom ( "CAL_SABBREVMONTHNAME6" );
        public static StringAtom LocaleIPosSignPosn = new StringAtom ( "LOCALE_IPOSSIGNPOSN" );
        /// <summary>
        /// TCI_ strings come in a set of three, split across the class: character set here, font
        /// signature and code page later. The text keeps its underscore form "TCI_SRC...".
        /// </summary>
        public static StringAtom TciSrcCharset = new StringAtom("TCI_SRCCHARSET");
        public static StringAtom C3Alpha = new StringAtom ( "C3_ALPHA" );
        public static StringAtom NormIgnoreNonSpace = new StringAtom ( "NORM_IGNORENONSPACE" );
        public static StringAtom LocaleSNativeCurrName = new StringAtom ( "LOCALE_SNATIVECURRNAME" );
        public static StringAtom LcMapLowercase = new StringAtom("LCMAP_LOWERCASE");
        public static StringAtom LocaleILZero = new StringAtom ( "LOCALE_ILZERO" );
        public static StringAtom CalSAbbrevMonthName13 = new StringAtom ( "CAL_SABBREVMONTHNAME13" );
        public static StringAtom CalSAbbrevMonthName12 = new StringAtom ( "CAL_SABBREVMONTHNAME12" );
        /// <summary>
        /// This lower-case string is a member name, not a constant. Together with "dshSection",
        /// "dsOffset", "dsBmih" and "dsBm", it matches the members of the DIBSECTION structure
        /// named by DibSection. The text must keep its exact case, since it is copied as written.
        /// </summary>
        public static StringAtom DsBitfields = new StringAtom ( "dsBitfields" );
        public static StringAtom NormIgnoreSymbols = new StringAtom ( "NORM_IGNORESYMBOLS" );
        public static StringAtom SublangSerboCroatianCyrillic = new StringAtom ( "SUBLANG_SERBO_CROATIAN_CYRILLIC" );
        public static StringAtom LocaleSAbbrevMonthName4 = new StringAtom ( "LOCALE_SABBREVMONTHNAME4" );
        public static StringAtom C2EuropeNumber = new StringAtom ( "C2_EUROPENUMBER" );
        public static StringAtom Comctl32ImageListSetIconSize = new StringAtom("Comctl32WFC.ImageList_SetIconSize");
        public static StringAtom Comctl32ImageListDestroy = new StringAtom("Comctl32WFC.ImageList_Destroy");
        public static StringAtom LcMapKatakana = new StringAtom("LCMAP_KATAKANA");
        public static StringAtom CalIYearOffsetRange = new StringAtom ( "CAL_IYEAROFFSETRANGE" );
        public static StringAtom LocaleSDayName2 = new StringAtom ( "LOCALE_SDAYNAME2" );
        public static StringAtom LocaleSDayName3 = new StringAtom ( "LOCALE_SDAYNAME3" );
        public static StringAtom LocaleSDayName1 = new StringAtom ( "LOCALE_SDAYNAME1" );
        public static StringAtom SublangFrench = new StringAtom ( "SUBLANG_FRENCH" );
        public static StringAtom CalGregorian = new StringAtom ( "CAL_GREGORIAN" );
        public static StringAtom LocaleSDayName5 = new StringAtom ( "LOCALE_SDAYNAME5" );
        public static StringAtom Comctl32ImageListDraw = new StringAtom("Comctl32WFC.ImageList_Draw");
        /// <summary>
        /// The text is "dshSection" with a lower-case h, while the field is DsHSection with a
        /// capital H. The field name does not round-trip to the text by case alone.
        /// </summary>
        public static StringAtom DsHSection = new StringAtom ( "dshSection" );
        /// <summary>
        /// "flags" is a bare lower-case member name. Along with "iItem", it matches a member of the
        /// HDHITTESTINFO structure named by HdHitTestInfo. Because the field is named only Flags,
        /// check the text before reusing it for another structure.
        /// </summary>
        public static StringAtom Flags = new StringAtom ( "flags" );
        public static StringAtom CalSAbbrevMonthName11 = new StringAtom ( "CAL_SABBREVMONTHNAME11" );
        public static StringAtom SublangNeutral = new StringAtom ( "SUBLANG_NEUTRAL" );
        public static StringAtom SortKoreanKsc = new StringAtom("SORT_KOREAN_KSC");
        /// <summary>
        /// Here the field name and the text differ in wording, not just case: the field is
        /// ItemIndex and the text is "iItem". Search by the text when matching it against other
        /// code.
        /// </summary>
        public static StringAtom ItemIndex = new StringAtom("iItem");
        public static StringAtom SublangSysDefault = new StringAtom ( "SUBLANG_SYS_DEFAULT" );
        public static StringAtom LangHungarian = new StringAtom ( "LANG_HUNGARIAN" );
        public static StringAtom LangGetUserDefaultLcid = new StringAtom("Lang.GetUserDefaultLCID");
        public static StringAtom LcMapHiragana = new StringAtom("LCMAP_HIRAGANA");
        public static StringAtom Comctl32ImageListReplace = new StringAtom("Comctl32WFC.ImageList_Replace");
        public static StringAtom Comctl32ImageListGetImageCount = new StringAtom("Comctl32WFC.ImageList_GetImageCount");
        public static StringAtom LocaleIMeasure = new StringAtom ( "LOCALE_IMEASURE" );
        public static StringAtom LocaleSAbbrevMonthName6 = new StringAtom ( "LOCALE_SABBREVMONTHNAME6" );
        /// <summary>
        /// This string is only the library prefix, with no function name after it. Each Comctl32
        /// function atom repeats this text followed by a dot, so this value and those literals must
        /// be changed together.
        /// </summary>
        public static StringAtom Comctl32Library = new StringAtom("Comctl32WFC");
        public static StringAtom C2OtherNeutral = new StringAtom ( "C2_OTHERNEUTRAL" );
        public static StringAtom LocaleSAbbrevMonthName5 = new StringAtom ( "LOCALE_SABBREVMONTHNAME5" );
        public static StringAtom LocaleSAbbrevMonthName2 = new StringAtom ( "LOCALE_SABBREVMONTHNAME2" );
        public static StringAtom LocaleSYearMonth = new StringAtom ( "LOCALE_SYEARMONTH" );
        public static StringAtom CalSLongDate = new StringAtom ( "CAL_SLONGDATE" );
        public static StringAtom Comctl32ImageListAddMasked = new StringAtom("Comctl32WFC.ImageList_AddMasked");
        public static StringAtom Comctl32ImageListDragEnter = new StringAtom("Comctl32WFC.ImageList_DragEnter");
        public static StringAtom LangPolish = new StringAtom ( "LANG_POLISH" );
        public static StringAtom CtryAustralia = new StringAtom ( "CTRY_AUSTRALIA" );
        public static StringAtom C3Katakana = new StringAtom ( "C3_KATAKANA" );
        public static StringAtom CalSAbbrevMonthName10 = new StringAtom ( "CAL_SABBREVMONTHNAME10" );
        public static StringAtom CtryTaiwan = new StringAtom ( "CTRY_TAIWAN" );
        public static StringAtom C3Diacritic = new StringAtom ( "C3_DIACRITIC" );
        public static StringAtom C3HalfWidth = new StringAtom ( "C3_HALFWIDTH" );
        public static StringAtom NormIgnoreKanaType = new StringAtom ( "NORM_IGNOREKANATYPE" );
        public static StringAtom LocaleSNativeLangName = new StringAtom ( "LOCALE_SNATIVELANGNAME" );
        public static StringAtom C3Kashida = new StringAtom ( "C3_KASHIDA" );
        public static StringAtom Comctl32ImageListGetImageInfo = new StringAtom("Comctl32WFC.ImageList_GetImageInfo");
        public static StringAtom CtryItaly = new StringAtom ( "CTRY_ITALY" );
        public static StringAtom LangThai = new StringAtom ( "LANG_THAI" );
        public static StringAtom CtryJapan = new StringAtom ( "CTRY_JAPAN" );
        public static StringAtom CalSMonthName8 = new StringAtom ( "CAL_SMONTHNAME8" );
        public static StringAtom C2NotApplicable = new StringAtom ( "C2_NOTAPPLICABLE" );
        public static StringAtom CtryPortugal = new StringAtom ( "CTRY_PORTUGAL" );
        /// <summary>
        /// The type name HDHITTESTINFO stands on its own here. Its related member-name atoms,
        /// Flags, ItemIndex, PointX and PointY, are spread elsewhere in the class.
        /// </summary>
        public static StringAtom HdHitTestInfo = new StringAtom ( "HDHITTESTINFO" );
        public static StringAtom LangGetSystemDefaultLangId = new StringAtom("Lang.GetSystemDefaultLangID");
        /// <summary>
        /// TIME_ strings are four format flags spread through the class: no minutes or seconds,
        /// force 24-hour format, no time marker, and no seconds. The text keeps its underscore
        /// form.
        /// </summary>
        public static StringAtom TimeNoMinutesOrSeconds = new StringAtom("TIME_NOMINUTESORSECONDS");
        /// <summary>
        /// Some LOCALE_ strings are flag or default-locale names rather than information fields,
        /// namely this one, LOCALE_NOUSEROVERRIDE, LOCALE_SYSTEM_DEFAULT and LOCALE_USER_DEFAULT.
        /// Their field names follow the same conversion as the rest, for example LocaleUseCpAcp.
        /// </summary>
        public static StringAtom LocaleUseCpAcp = new StringAtom ( "LOCALE_USE_CP_ACP" );
        public static StringAtom LocaleSAbbrevDayName2 = new StringAtom ( "LOCALE_SABBREVDAYNAME2" );
        public static StringAtom LocaleSAbbrevDayName3 = new StringAtom ( "LOCALE_SABBREVDAYNAME3" );
        public static StringAtom LocaleSAbbrevDayName1 = new StringAtom ( "LOCALE_SABBREVDAYNAME1" );
        public static StringAtom LocaleSAbbrevDayName6 = new StringAtom ( "LOCALE_SABBREVDAYNAME6" );
        public static StringAtom LocaleSAbbrevDayName7 = new StringAtom ( "LOCALE_SABBREVDAYNAME7" );
        public static StringAtom LocaleSAbbrevDayName4 = new StringAtom ( "LOCALE_SABBREVDAYNAME4" );
        public static StringAtom LocaleSAbbrevDayName5 = new StringAtom ( "LOCALE_SABBREVDAYNAME5" );
        public static StringAtom LocaleSAbbrevMonthName3 = new StringAtom ( "LOCALE_SABBREVMONTHNAME3" );
        public static StringAtom LocaleIPosSymPrecedes = new StringAtom ( "LOCALE_IPOSSYMPRECEDES" );
        public static StringAtom LocaleSAbbrevMonthName1 = new StringAtom ( "LOCALE_SABBREVMONTHNAME1" );
        public static StringAtom SortGermanPhoneBook = new StringAtom("SORT_GERMAN_PHONE_BOOK");
        public static StringAtom LangSpanish = new StringAtom ( "LANG_SPANISH" );
        public static StringAtom LocaleSMonGrouping = new StringAtom ( "LOCALE_SMONGROUPING" );
        public static StringAtom Comctl32ImageListSetOverlayImage = new StringAtom("Comctl32WFC.ImageList_SetOverlayImage");
        public static StringAtom SublangSerboCroatianLatin = new StringAtom ( "SUBLANG_SERBO_CROATIAN_LATIN" );
        public static StringAtom LocaleSAbbrevMonthName8 = new StringAtom ( "LOCALE_SABBREVMONTHNAME8" );
        public static StringAtom LocaleSAbbrevMonthName9 = new StringAtom ( "LOCALE_SABBREVMONTHNAME9" );
        public static StringAtom LangAlbanian = new StringAtom ( "LANG_ALBANIAN" );
        public static StringAtom SublangEnglishCan = new StringAtom ( "SUBLANG_ENGLISH_CAN" );
        public static StringAtom LocaleIDefaultLanguage = new StringAtom ( "LOCALE_IDEFAULTLANGUAGE" );
        public static StringAtom LocaleSCurrency = new StringAtom ( "LOCALE_SCURRENCY" );
        public static StringAtom C2EuropeSeparator = new StringAtom ( "C2_EUROPESEPARATOR" );
        public static StringAtom C1Upper = new StringAtom ( "C1_UPPER" );
        public static StringAtom LocaleIFirstDayOfWeek = new StringAtom ( "LOCALE_IFIRSTDAYOFWEEK" );
        public static StringAtom LocaleSDecimal = new StringAtom ( "LOCALE_SDECIMAL" );
        public static StringAtom LangEnglish = new StringAtom ( "LANG_ENGLISH" );
        public static StringAtom CtryUnitedKingdom = new StringAtom ( "CTRY_UNITED_KINGDOM" );
        public static StringAtom C3Ideograph = new StringAtom ( "C3_IDEOGRAPH" );
        public static StringAtom LocaleSTime = new StringAtom ( "LOCALE_STIME" );
        public static StringAtom Comctl32ImageListBeginDrag = new StringAtom("Comctl32WFC.ImageList_BeginDrag");
        public static StringAtom CtrySwitzerland = new StringAtom ( "CTRY_SWITZERLAND" );
        public static StringAtom LocaleINegNumber = new StringAtom ( "LOCALE_INEGNUMBER" );
        public static StringAtom Comctl32ImageListDrawIndirect = new StringAtom("Comctl32WFC.ImageList_DrawIndirect");
        public static StringAtom SublangNorwegianBokmal = new StringAtom ( "SUBLANG_NORWEGIAN_BOKMAL" );
        public static StringAtom LocaleIDate = new StringAtom ( "LOCALE_IDATE" );
        public static StringAtom Comctl32ImageListEndDrag = new StringAtom("Comctl32WFC.ImageList_EndDrag");
        public static StringAtom C1Digit = new StringAtom ( "C1_DIGIT" );
        public static StringAtom CtryIreland = new StringAtom ( "CTRY_IRELAND" );
        public static StringAtom CtrySouthKorea = new StringAtom ( "CTRY_SOUTH_KOREA" );
        public static StringAtom Comctl32ImageListSetBkColor = new StringAtom("Comctl32WFC.ImageList_SetBkColor");
        public static StringAtom SortKoreanUnicode = new StringAtom("SORT_KOREAN_UNICODE");
        public static StringAtom LangRhaetoRoman = new StringAtom ( "LANG_RHAETO_ROMAN" );
        public static StringAtom LocaleSEngCurrName = new StringAtom ( "LOCALE_SENGCURRNAME" );
        /// <summary>
        /// The three CT_CTYPE selectors appear in the order 2, 3, 1. Use the number in the field
        /// name to pair each selector with its C1_, C2_ or C3_ family, not its position in the
        /// class.
        /// </summary>
        public static StringAtom CtCtype2 = new StringAtom ( "CT_CTYPE2" );
        public static StringAtom CtCtype3 = new StringAtom ( "CT_CTYPE3" );
        public static StringAtom LocaleSEngCountry = new StringAtom ( "LOCALE_SENGCOUNTRY" );
        public static StringAtom CtCtype1 = new StringAtom ( "CT_CTYPE1" );
        public static StringAtom LocaleS2359 = new StringAtom ( "LOCALE_S2359" );
        public static StringAtom LocaleSTimeFormat = new StringAtom ( "LOCALE_STIMEFORMAT" );
        public static StringAtom LcMapUppercase = new StringAtom("LCMAP_UPPERCASE");
        /// <summary>
        /// The text keeps a leading underscore, "Comctl32WFC._TrackMouseEvent", while the field
        /// name drops it. A name built from the field would lose that underscore.
        /// </summary>
        public static StringAtom Comctl32TrackMouseEvent = new StringAtom("Comctl32WFC._TrackMouseEvent");
        public static StringAtom LangJapanese = new StringAtom ( "LANG_JAPANESE" );
        public static StringAtom LangRomanian = new StringAtom ( "LANG_ROMANIAN" );
        public static StringAtom LocaleFontSignature = new StringAtom ( "LOCALE_FONTSIGNATURE" );
        public static StringAtom TimeForce24HourFormat = new StringAtom("TIME_FORCE24HOURFORMAT");
        public static StringAtom SublangPortuguese = new StringAtom ( "SUBLANG_PORTUGUESE" );
        public static StringAtom LocaleIDefaultCodePage = new StringAtom ( "LOCALE_IDEFAULTCODEPAGE" );
        public static StringAtom LocaleSMonthName13 = new StringAtom ( "LOCALE_SMONTHNAME13" );
        public static StringAtom LocaleSMonthName12 = new StringAtom ( "LOCALE_SMONTHNAME12" );
        public static StringAtom LocaleSMonthName11 = new StringAtom ( "LOCALE_SMONTHNAME11" );
        public static StringAtom LocaleSMonthName10 = new StringAtom ( "LOCALE_SMONTHNAME10" );
        /// <summary>
        /// The style name TBSTYLE_WRAPPABLE and the two TVM_ message names further down are single
        /// entries. Each has no other member of its family in this class.
        /// </summary>
        public static StringAtom TbStyleWrappable = new StringAtom("TBSTYLE_WRAPPABLE");
        public static StringAtom SublangDutch = new StringAtom ( "SUBLANG_DUTCH" );
        public static StringAtom LangCatalan = new StringAtom ( "LANG_CATALAN" );
        public static StringAtom CtryUnitedStates = new StringAtom ( "CTRY_UNITED_STATES" );
        public static StringAtom Comctl32ImageListSetDragCursorImage = new StringAtom("Comctl32WFC.ImageList_SetDragCursorImage");
        public static StringAtom LangCzech = new StringAtom ( "LANG_CZECH" );
        public static StringAtom LocaleSNativeDigits = new StringAtom ( "LOCALE_SNATIVEDIGITS" );
        public static StringAtom SortChinesePrcp = new StringAtom("SORT_CHINESE_PRCP");
        public static StringAtom SortChineseBig5 = new StringAtom("SORT_CHINESE_BIG5");
        public static StringAtom C2BlockSeparator = new StringAtom ( "C2_BLOCKSEPARATOR" );
        public static StringAtom CtryDefault = new StringAtom ( "CTRY_DEFAULT" );
        public static StringAtom CtryNorway = new StringAtom ( "CTRY_NORWAY" );
        public static StringAtom LangGetLocaleInfo = new StringAtom("Lang.GetLocaleInfo");
        /// <summary>
        /// DIBSECTION names the structure whose member-name atoms are DsBm, DsBmih, DsBitfields,
        /// DsHSection and DsOffset. The type name is upper case, while those member names keep
        /// their mixed case.
        /// </summary>
        public static StringAtom DibSection = new StringAtom("DIBSECTION");
        public static StringAtom C1XDigit = new StringAtom ( "C1_XDIGIT" );
        public static StringAtom LangBulgarian = new StringAtom ( "LANG_BULGARIAN" );
        public static StringAtom LocaleSNativeCtryName = new StringAtom ( "LOCALE_SNATIVECTRYNAME" );
        public static StringAtom LocaleSMonThousandSep = new StringAtom ( "LOCALE_SMONTHOUSANDSEP" );
        public static StringAtom LocaleICurrDigits = new StringAtom ( "LOCALE_ICURRDIGITS" );
        public static StringAtom LocaleILDate = new StringAtom ( "LOCALE_ILDATE" );
        public static StringAtom LangIcelandic = new StringAtom ( "LANG_ICELANDIC" );
        public static StringAtom C1Punct = new StringAtom ( "C1_PUNCT" );
        public static StringAtom SublangFrenchCanadian = new StringAtom ( "SUBLANG_FRENCH_CANADIAN" );
        public static StringAtom Comctl32ImageListDragLeave = new StringAtom("Comctl32WFC.ImageList_DragLeave");
        public static StringAtom CtryAustria = new StringAtom ( "CTRY_AUSTRIA" );
        public static StringAtom CalICalIntValue = new StringAtom ( "CAL_ICALINTVALUE" );
        public static StringAtom SublangSpanishModern = new StringAtom ( "SUBLANG_SPANISH_MODERN" );
        public static StringAtom C2RightToLeft = new StringAtom ( "C2_RIGHTTOLEFT" );
        public static StringAtom Comctl32ImageListLoadImage = new StringAtom("Comctl32WFC.ImageList_LoadImage");
        public static StringAtom C3Hiragana = new StringAtom ( "C3_HIRAGANA" );
        public static StringAtom LocaleICentury = new StringAtom ( "LOCALE_ICENTURY" );
        public static StringAtom SublangItalianSwiss = new StringAtom ( "SUBLANG_ITALIAN_SWISS" );
        public static StringAtom LocaleIDayLZero = new StringAtom ( "LOCALE_IDAYLZERO" );
        public static StringAtom DsOffset = new StringAtom ( "dsOffset" );
        public static StringAtom C2CommonSeparator = new StringAtom ( "C2_COMMONSEPARATOR" );
        public static StringAtom LocaleINegSymPrecedes = new StringAtom ( "LOCALE_INEGSYMPRECEDES" );
        public static StringAtom LangUrdu = new StringAtom ( "LANG_URDU" );
        public static StringAtom CtryDenmark = new StringAtom ( "CTRY_DENMARK" );
        public static StringAtom Comctl32ImageListGetIcon = new StringAtom("Comctl32WFC.ImageList_GetIcon");
        public static StringAtom LocaleSAbbrevLangName = new StringAtom ( "LOCALE_SABBREVLANGNAME" );
        public static StringAtom Comctl32ImageListDrawEx = new StringAtom("Comctl32WFC.ImageList_DrawEx");
        public static StringAtom CtryGermany = new StringAtom ( "CTRY_GERMANY" );
        public static StringAtom Comctl32ImageListAdd = new StringAtom("Comctl32WFC.ImageList_Add");
        /// <summary>
        /// TVM_SETTEXTCOLOR and TVM_SETBKCOLOR are the only message names in this class, and they
        /// are declared next to each other.
        /// </summary>
        public static StringAtom TvmSetTextColor = new StringAtom("TVM_SETTEXTCOLOR");
        public static StringAtom TvmSetBkColor = new StringAtom("TVM_SETBKCOLOR");
        public static StringAtom SublangPortugueseBrazilian = new StringAtom ( "SUBLANG_PORTUGUESE_BRAZILIAN" );
        public static StringAtom LocaleINegSignPosn = new StringAtom ( "LOCALE_INEGSIGNPOSN" );
        public static StringAtom CalSAbbrevDayName6 = new StringAtom ( "CAL_SABBREVDAYNAME6" );
        public static StringAtom LangGetThreadLcid = new StringAtom("Lang.GetThreadLCID");
        public static StringAtom LocaleSEngLanguage = new StringAtom ( "LOCALE_SENGLANGUAGE" );
        /// <summary>
        /// The LANG_ family also holds LANG_SYSTEM_DEFAULT, LANG_USER_DEFAULT and LANG_NEUTRAL as
        /// well as specific languages. These three field names read like language entries but do
        /// not name one.
        /// </summary>
        public static StringAtom LangSystemDefault = new StringAtom ( "LANG_SYSTEM_DEFAULT" );
        public static StringAtom LocaleILanguage = new StringAtom ( "LOCALE_ILANGUAGE" );
        public static StringAtom LocaleSMonthName2 = new StringAtom ( "LOCALE_SMONTHNAME2" );
        public static StringAtom LocaleSMonthName1 = new StringAtom ( "LOCALE_SMONTHNAME1" );
        public static StringAtom Comctl32ImageListGetDragImage = new StringAtom("Comctl32WFC.ImageList_GetDragImage");
        public static StringAtom C2ArabicNumber = new StringAtom ( "C2_ARABICNUMBER" );
        public static StringAtom LocaleSDayName6 = new StringAtom ( "LOCALE_SDAYNAME6" );
        public static StringAtom LocaleSDayName7 = new StringAtom ( "LOCALE_SDAYNAME7" );
        public static StringAtom LocaleSDayName4 = new StringAtom ( "LOCALE_SDAYNAME4" );
        public static StringAtom LocaleSMonthName8 = new StringAtom ( "LOCALE_SMONTHNAME8" );
        public static StringAtom LocaleICountry = new StringAtom ( "LOCALE_ICOUNTRY" );
        public static StringAtom CtryCanada = new StringAtom ( "CTRY_CANADA" );
        public static StringAtom LangBahasa = new StringAtom ( "LANG_BAHASA" );
        public static StringAtom CalSAbbrevMonthName1 = new StringAtom ( "CAL_SABBREVMONTHNAME1" );
        public static StringAtom CalSAbbrevMonthName2 = new StringAtom ( "CAL_SABBREVMONTHNAME2" );
        public static StringAtom CalSAbbrevMonthName3 = new StringAtom ( "CAL_SABBREVMONTHNAME3" );
        public static StringAtom CtryFrance = new StringAtom ( "CTRY_FRANCE" );
        public static StringAtom CalSAbbrevMonthName5 = new StringAtom ( "CAL_SABBREVMONTHNAME5" );
        public static StringAtom LocaleSDate = new StringAtom ( "LOCALE_SDATE" );
        public static StringAtom CalSAbbrevMonthName7 = new StringAtom ( "CAL_SABBREVMONTHNAME7" );
        public static StringAtom LocaleSystemDefault = new StringAtom ( "LOCALE_SYSTEM_DEFAULT" );
        public static StringAtom CalSAbbrevMonthName9 = new StringAtom ( "CAL_SABBREVMONTHNAME9" );
        public static StringAtom LangFrench = new StringAtom ( "LANG_FRENCH" );
        public static StringAtom SublangChineseSimplified = new StringAtom ( "SUBLANG_CHINESE_SIMPLIFIED" );
        /// <summary>
        /// The text "dsBmih" keeps its mixed case, like the other DIBSECTION member atoms.
        /// </summary>
        public static StringAtom DsBmih = new StringAtom ( "dsBmih" );
        public static StringAtom LangNorwegian = new StringAtom ( "LANG_NORWEGIAN" );
        public static StringAtom LocaleSLanguage = new StringAtom ( "LOCALE_SLANGUAGE" );
        public static StringAtom SublangGermanAustrian = new StringAtom ( "SUBLANG_GERMAN_AUSTRIAN" );
        /// <summary>
        /// The field is written C3Fullwidth with a lower-case w, while C3HalfWidth uses a capital
        /// W. Code referring to C3FullWidth will not compile, so use this exact spelling.
        /// </summary>
        public static StringAtom C3Fullwidth = new StringAtom ( "C3_FULLWIDTH" );
        public static StringAtom C3NotApplicable = new StringAtom ( "C3_NOTAPPLICABLE" );
        public static StringAtom LocaleITime = new StringAtom ( "LOCALE_ITIME" );
        public static StringAtom Comctl32InitCommonControlsEx = new StringAtom("Comctl32WFC.InitCommonControlsEx");
        public static StringAtom LocaleSIso3166CtryName = new StringAtom ( "LOCALE_SISO3166CTRYNAME" );
        public static StringAtom SortChineseUnicode = new StringAtom("SORT_CHINESE_UNICODE");
        public static StringAtom SublangSpanish = new StringAtom ( "SUBLANG_SPANISH" );
        public static StringAtom SortJapaneseUnicode = new StringAtom("SORT_JAPANESE_UNICODE");
        public static StringAtom SublangEnglishEire = new StringAtom ( "SUBLANG_ENGLISH_EIRE" );
        public static StringAtom SublangChineseTraditional = new StringAtom ( "SUBLANG_CHINESE_TRADITIONAL" );
        public static StringAtom LangSlovak = new StringAtom ( "LANG_SLOVAK" );
        public static StringAtom LocaleITimeMarkPosn = new StringAtom ( "LOCALE_ITIMEMARKPOSN" );
        public static StringAtom SortDefault = new StringAtom("SORT_DEFAULT");
        public static StringAtom CtrySpain = new StringAtom ( "CTRY_SPAIN" );
        public static StringAtom TciSrcFontSig = new StringAtom("TCI_SRCFONTSIG");
        public static StringAtom LocaleIDefaultEbcdicCodePage = new StringAtom ( "LOCALE_IDEFAULTEBCDICCODEPAGE" );
        public static StringAtom CalTaiwan = new StringAtom ( "CAL_TAIWAN" );
        public static StringAtom LcMapSortKey = new StringAtom("LCMAP_SORTKEY");
        public static StringAtom LangDanish = new StringAtom ( "LANG_DANISH" );
        public static StringAtom LangRussian = new StringAtom ( "LANG_RUSSIAN" );
        public static StringAtom LocaleSSortName = new StringAtom ( "LOCALE_SSORTNAME" );
        public static StringAtom CtryBrazil = new StringAtom ( "CTRY_BRAZIL" );
        public static StringAtom DateLongDate = new StringAtom ( "DATE_LONGDATE" );
        public static StringAtom CalSAbbrevMonthName8 = new StringAtom ( "CAL_SABBREVMONTHNAME8" );
        public static StringAtom Comctl32ImageListDragMove = new StringAtom("Comctl32WFC.ImageList_DragMove");
        public static StringAtom LocaleSNegativeSign = new StringAtom ( "LOCALE_SNEGATIVESIGN" );
        public static StringAtom CalKorea = new StringAtom ( "CAL_KOREA" );
        public static StringAtom LocaleIDigitSubstitution = new StringAtom ( "LOCALE_IDIGITSUBSTITUTION" );
        public static StringAtom CalSShortDate = new StringAtom ( "CAL_SSHORTDATE" );
        public static StringAtom TimeNoTimeMarker = new StringAtom("TIME_NOTIMEMARKER");
        public static StringAtom LocaleNoUserOverride = new StringAtom ( "LOCALE_NOUSEROVERRIDE" );
        public static StringAtom CalSEraString = new StringAtom ( "CAL_SERASTRING" );
        /// <summary>
        /// This is a fully qualified type name, "java.lang.StringBuffer". Like LocaleSignature, it
        /// is dotted rather than underscore-separated.
        /// </summary>
        public static StringAtom JavaStringBuffer = new StringAtom("java.lang.StringBuffer");
        public static StringAtom LocaleIPosSepBySpace = new StringAtom ( "LOCALE_IPOSSEPBYSPACE" );
        public static StringAtom LangGetSystemDefaultLcid = new StringAtom("Lang.GetSystemDefaultLCID");
        public static StringAtom SublangEnglishAus = new StringAtom ( "SUBLANG_ENGLISH_AUS" );
        public static StringAtom LangCompareStringW = new StringAtom("Lang.CompareStringW");
        public static StringAtom CalSMonthName10 = new StringAtom ( "CAL_SMONTHNAME10" );
        public static StringAtom LangArabic = new StringAtom ( "LANG_ARABIC" );
        public static StringAtom DateUseAltCalendar = new StringAtom ( "DATE_USE_ALT_CALENDAR" );
        public static StringAtom LangUserDefault = new StringAtom ( "LANG_USER_DEFAULT" );
        public static StringAtom C1Alpha = new StringAtom ( "C1_ALPHA" );
        public static StringAtom Comctl32ImageListSetImageCount = new StringAtom("Comctl32WFC.ImageList_SetImageCount");
        public static StringAtom LangNeutral = new StringAtom ( "LANG_NEUTRAL" );
        /// <summary>
        /// NLS_VALID_LOCALE_MASK is the only entry with the NLS_ prefix. Its field name follows the
        /// usual conversion to NlsValidLocaleMask.
        /// </summary>
        public static StringAtom NlsValidLocaleMask = new StringAtom ( "NLS_VALID_LOCALE_MASK" );
        public static StringAtom LangCompareStringA = new StringAtom("Lang.CompareStringA");
        public static StringAtom LangPrimaryLangId = new StringAtom("Lang.PRIMARYLANGID");
        public static StringAtom LocaleIPaperSize = new StringAtom ( "LOCALE_IPAPERSIZE" );
        public static StringAtom C2EuropeTerminator = new StringAtom ( "C2_EUROPETERMINATOR" );
        public static StringAtom C1Cntrl = new StringAtom ( "C1_CNTRL" );
        public static StringAtom Comctl32ImageListRead = new StringAtom("Comctl32WFC.ImageList_Read");
        /// <summary>
        /// "pt_x" and "pt_y" are lower-case names joined by an underscore. The fields PointX and
        /// PointY spell out the word instead, so the field name and the text differ.
        /// </summary>
        public static StringAtom PointX = new StringAtom("pt_x");
        public static StringAtom PointY = new StringAtom("pt_y");
        public static StringAtom SublangGerman = new StringAtom ( "SUBLANG_GERMAN" );
        public static StringAtom LangMakeLangId = new StringAtom("Lang.MAKELANGID");
        public static StringAtom LocaleSMonDecimalSep = new StringAtom ( "LOCALE_SMONDECIMALSEP" );
        public static StringAtom SublangDefault = new StringAtom ( "SUBLANG_DEFAULT" );
        public static StringAtom SublangNorwegianNynorsk = new StringAtom ( "SUBLANG_NORWEGIAN_NYNORSK" );
        public static StringAtom LangSublangId = new StringAtom("Lang.SUBLANGID");
        public static StringAtom Comctl32ImageListMerge = new StringAtom("Comctl32WFC.ImageList_Merge");
        public static StringAtom LocaleSAbbrevMonthName12 = new StringAtom ( "LOCALE_SABBREVMONTHNAME12" );
        public static StringAtom LocaleSAbbrevMonthName11 = new StringAtom ( "LOCALE_SABBREVMONTHNAME11" );
        public static StringAtom LocaleSAbbrevMonthName10 = new StringAtom ( "LOCALE_SABBREVMONTHNAME10" );
        public static StringAtom C2SegmentSeparator = new StringAtom ( "C2_SEGMENTSEPARATOR" );
        public static StringAtom TimeNoSeconds = new StringAtom("TIME_NOSECONDS");
        public static StringAtom LcMapHalfWidth = new StringAtom("LCMAP_HALFWIDTH");
        public static StringAtom LangGreek = new StringAtom ( "LANG_GREEK" );
        public static StringAtom Comctl32ImageListDuplicate = new StringAtom("Comctl32WFC.ImageList_Duplicate");
        public static StringAtom Comctl32ImageListRemove = new StringAtom("Comctl32WFC.ImageList_Remove");
        public static StringAtom CalHijri = new StringAtom ( "CAL_HIJRI" );
        public static StringAtom LocaleITlZero = new StringAtom ( "LOCALE_ITLZERO" );
        public static StringAtom DsBm = new StringAtom ( "dsBm" );
        public static StringAtom TciSrcCodePage = new StringAtom("TCI_SRCCODEPAGE");
        public static StringAtom CtryPrChina = new StringAtom ( "CTRY_PRCHINA" );
        public static StringAtom LangHebrew = new StringAtom ( "LANG_HEBREW" );
        public static StringAtom LocaleSPositiveSign = new StringAtom ( "LOCALE_SPOSITIVESIGN" );
        public static StringAtom Comctl32ImageListReplaceIcon = new StringAtom("Comctl32WFC.ImageList_ReplaceIcon");
        public static StringAtom LangSwedish = new StringAtom ( "LANG_SWEDISH" );
        public static StringAtom CalThai = new StringAtom ( "CAL_THAI" );
        public static StringAtom LocaleIDefaultCountry = new StringAtom ( "LOCALE_IDEFAULTCOUNTRY" );
        public static StringAtom CtrySweden = new StringAtom ( "CTRY_SWEDEN" );
        public static StringAtom LocaleSList = new StringAtom ( "LOCALE_SLIST" );
        public static StringAtom NormIgnoreCase = new StringAtom ( "NORM_IGNORECASE" );
        public static StringAtom CalGregorianUs = new StringAtom ( "CAL_GREGORIAN_US" );
        public static StringAtom LangItalian = new StringAtom ( "LANG_ITALIAN" );
        public static StringAtom SortJapaneseXjis = new StringAtom("SORT_JAPANESE_XJIS");
        public static StringAtom LocaleIIntlCurrDigits = new StringAtom ( "LOCALE_IINTLCURRDIGITS" );
        public static StringAtom LocaleIDefaultAnsiCodePage = new StringAtom ( "LOCALE_IDEFAULTANSICODEPAGE" );
        /// <summary>
        /// "Lang" is only the prefix, with no member name after it. Every "Lang." method atom
        /// starts with this text, so for example LangGetLocaleInfo's text equals this value plus
        /// "." plus "GetLocaleInfo".
        /// </summary>
        public static StringAtom LangName = new StringAtom("Lang");
        public static StringAtom LangPortuguese = new StringAtom ( "LANG_PORTUGUESE" );
        public static StringAtom LangChinese = new StringAtom ( "LANG_CHINESE" );
        public static StringAtom SublangEnglishNz = new StringAtom ( "SUBLANG_ENGLISH_NZ" );
        public static StringAtom NormIgnoreWidth = new StringAtom ( "NORM_IGNOREWIDTH" );
        public static StringAtom C1Blank = new StringAtom ( "C1_BLANK" );
        public static StringAtom LocaleIMonLZero = new StringAtom ( "LOCALE_IMONLZERO" );
        public static StringAtom Comctl32ImageListCopy = new StringAtom("Comctl32WFC.ImageList_Copy");
        public static StringAtom LocaleUserDefault = new StringAtom ( "LOCALE_USER_DEFAULT" );
        /// <summary>
        /// Lang.SORTIDFROMLCID, Lang.LANGIDFROMLCID, Lang.PRIMARYLANGID and Lang.SUBLANGID keep the
        /// all-capitals form after the prefix. Lang.GetThreadLCID and Lang.GetLocaleInfo keep their
        /// mixed case, so the case after the dot varies by name.
        /// </summary>
        public static StringAtom LangSortIdFromLcid = new StringAtom("Lang.SORTIDFROMLCID");
        public static StringAtom LocaleIDefaultMacCodePage = new StringAtom ( "LOCALE_IDEFAULTMACCODEPAGE" );
        public static StringAtom LocaleSGrouping = new StringAtom ( "LOCALE_SGROUPING" );
        public static StringAtom LcMapFullWidth = new StringAtom("LCMAP_FULLWIDTH");
        public static StringAtom CtryFinland = new StringAtom ( "CTRY_FINLAND" );
        public static StringAtom CalSMonthName1 = new StringAtom ( "CAL_SMONTHNAME1" );
        public static StringAtom CalSMonthName2 = new StringAtom ( "CAL_SMONTHNAME2" );
        public static StringAtom LocaleSLongDate = new StringAtom ( "LOCALE_SLONGDATE" );
        public static StringAtom CalSMonthName4 = new StringAtom ( "CAL_SMONTHNAME4" );
        public static StringAtom CalSMonthName5 = new StringAtom ( "CAL_SMONTHNAME5" );
        public static StringAtom CalSMonthName6 = new StringAtom ( "CAL_SMONTHNAME6" );
        /// <summary>
        /// CalSabbrevDayName4 and 5 close the calendar abbreviated-day family, which covers 1
        /// through 7. Like its other members, they use the lower-case "abbrev" spelling that
        /// differs from CalSAbbrevMonthName.
        /// </summary>
        public static StringAtom CalSAbbrevDayName4 = new StringAtom ( "CAL_SABBREVDAYNAME4" );
        public static StringAtom CalSAbbrevDayName5 = new StringAtom ( "CAL_SABBREVDAYNAME5" );
    }
}
