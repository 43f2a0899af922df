/*
 * Builds a fixed pool of StringAtom and IntegerAtom objects from the Kablok runtime and exposes
 * each one through a public static field of xxxxx, so every reader of a field gets the same
 * instance. The string literals fall into families: full .NET type names, bare member and
 * enum-member names, com.ms and java type names, dotted member paths wrapped in single quotes,
 * culture names and temp_ identifiers. The integers are small values up to 127, four- and
 * five-digit values, and two long literals. No initializer reads another field, so declaration
 * order only fixes the order in which atoms are built. With no static constructor declared, the
 * runtime may run these initializers at any time before the first read of a field, and that first
 * read builds every atom in the table, not just the one asked for.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_bqq00_nmtq
{
	
	/// <summary>
	/// This class contains all constants declared for the parse.
	/// </summary>
	public class xxxxx
	{
		/// <summary>
		/// The \' escapes in this regular string literal produce plain apostrophes, so the atom's
		/// text starts and ends with a single-quote character around the dotted name. Code that
		/// compares it with an unquoted name must first drop the first and last characters. The
		/// LATIN counterpart of this name is z113991 further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.SERBO_CROATIAN_CYRILLIC\'");
		/// <summary>
		/// Every field in this table is public static but not readonly, so assigning to one
		/// replaces the atom for every later reader in the process; the table stays a fixed set of
		/// constants only while no code writes to these fields after type initialization. This name
		/// and z116201 (FromOADate) differ only by the To/From prefix: 8 characters against 10.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116221 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToOADate");
		/// <summary>
		/// The literal 2 is typed int in C#. The small integer atoms are all int literals, while
		/// the two 17- and 18-digit values later on are long literals, so if IntegerAtom declares
		/// separate int and long constructors the two groups bind to different overloads.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		/// <summary>
		/// Integer atoms are declared out of numeric order: 3 here, 2 above, 4 below, then 10, 11,
		/// 12 and 9. Since no initializer reads another field, this order changes only the sequence
		/// in which atoms are built, not any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
		/// <summary>
		/// Holds only the bare word. The quoted atoms m7952 ('com.ms.util.Sort.doSort', 25
		/// characters) and z17953 ('System.Array.Sort', 19 characters) contain it inside longer
		/// text, so an exact-equality lookup with this atom matches neither of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sort");
		/// <summary>
		/// The quoted SubLanguages atoms share a 29-character prefix: an apostrophe,
		/// com.ms.wfc.app.SubLanguages and a trailing dot. Worked example: FRENCH_BELGIAN is 14
		/// characters, so this value is 29 + 14 + 1 closing quote = 44 characters long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.FRENCH_BELGIAN\'");
		/// <summary>
		/// InputLanguage (z12333) is a suffix of this name, so an EndsWith or Contains test for
		/// InputLanguage matches both atoms, and InstalledInputLanguages (m2490) as well; only
		/// exact comparison keeps them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentInputLanguage");
		/// <summary>
		/// The quoted Locale atoms begin with 23 characters: an apostrophe, com.ms.wfc.app.Locale
		/// and a dot. getLongDateOrder adds 16 and the closing quote adds 1, giving 40 in all; the
		/// short-date form in z112671 is 41, because Short is one letter longer than Long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getLongDateOrder\'");
		/// <summary>
		/// Favorites, like Personal, Startup, Recent, Templates, StartMenu, Programs, History,
		/// Cookies, InternetCache, SendTo, DesktopDirectory and ApplicationData elsewhere in the
		/// table, matches a member name of System.Environment.SpecialFolder, whose full type name
		/// is held by m14550.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Favorites");
		/// <summary>
		/// 10, 11 and 12 are declared together with 9 right after. The small values run from 0 to
		/// 33 with gaps; for example 8, 13 and 23 have no atom, so a reader needing one of those
		/// must build its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13470 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);
		/// <summary>
		/// PerformanceData matches the name of a static field on Microsoft.Win32.Registry.
		/// CurrentConfig (m14218), DynData (z114237), ClassesRoot (m1312), CurrentUser (z11753),
		/// LocalMachine (z11545) and Users (z11765) match the remaining fields of that class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14256 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformanceData");
		/// <summary>
		/// This value is 38 characters. The bare IndexOf in z16351 and the quoted
		/// 'com.ms.util.IntRanges.indexOf' in z16349 (31 characters, lowercase i) are related text,
		/// but ordinal comparison, the default for .NET string equality, treats all three as
		/// different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Collections.ArrayList.IndexOf\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7246 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiComparer");
		/// <summary>
		/// Unlike the SubLanguages atoms, this quoted name has no dotted prefix: SPANISH_MEXICAN is
		/// 15 characters, and the two apostrophes bring it to 17. m13920 ('GERMAN_AUSTRIAN') has
		/// the same shape and the same 17-character length.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'SPANISH_MEXICAN\'");
		/// <summary>
		/// A two-letter name is a prefix of every hyphenated name that starts with it, here pt-BR
		/// in z16765, so a StartsWith test on this atom's text accepts both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pt");
		/// <summary>
		/// Splitting this value on dots gives System, Diagnostics and FileVersionInfo. The last
		/// segment alone is the atom m6066, and System (m562) and Diagnostics (m5738) also exist as
		/// separate atoms, so each piece has its own instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6048 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.FileVersionInfo");
		/// <summary>
		/// 20, 21 and 22 are declared together, with 19 on the line after. The field names carry no
		/// visible link to the values, so pick a field by its literal, not by its name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(20);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(21);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(22);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(19);
		/// <summary>
		/// NumberDecimalDigits and CurrencyDecimalDigits (z111927) share the DecimalDigits ending.
		/// Likewise NumberGroupSeparator (z112721) and CurrencyGroupSeparator (m11912) share
		/// GroupSeparator, so suffix matching alone cannot tell the number and currency names
		/// apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberDecimalDigits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113513 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(17);
		/// <summary>
		/// Unquoted com.ms.util name; the same family here includes TaskManager (m8184), IntRanges
		/// (m8666), UnsignedIntRanges (m8640) and IIntRangeComparator (z16501). All share the
		/// 12-character com.ms.util. start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.util.TimerListener");
		/// <summary>
		/// IsSecurityEnabled, IsCallerInRole (m3668) and IsInTransaction (m3682) match member names
		/// of System.EnterpriseServices.ContextUtil, whose full name is in z13401 and short name in
		/// m3464.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3696 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSecurityEnabled");
		/// <summary>
		/// Culture is contained in CurrentCulture (z110289), CultureInfo (m6888), CultureTypes
		/// (m6890) and InstalledUICulture (m12708), so only exact matching singles out this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Culture");
		/// <summary>
		/// Held as the full type name. The table also keeps System.Int32 (m1440), System.Int64
		/// (m560) and System.Object (m96), beside the keyword spellings int (m128) and long (m568),
		/// which are different text and never equal these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IntPtr");
		/// <summary>
		/// add_Idle, remove_Idle (m10428) and the bare event name Idle (m9978) follow the .NET
		/// naming of event accessor methods, where add_X and remove_X belong to event X. The same
		/// triple exists for ApplicationExit and ThreadException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("add_Idle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13618 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(29);
		/// <summary>
		/// FromFileTime (z115879) and ToFileTime (m16234) form a second To/From pair in the same
		/// shape as this one and ToOADate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromOADate");
		/// <summary>
		/// Besides being the end of CurrentInputLanguage, this text is the last segment of
		/// System.Windows.Forms.InputLanguage, held in z12287.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InputLanguage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(28);
		/// <summary>
		/// NumberNegativePattern differs from NumberNegativePatterns (z113651) only by the final s,
		/// 21 against 22 characters. The dotted NumberNegativePatterns.* atoms start with the
		/// longer form, so this shorter one is a prefix of all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePattern");
		/// <summary>
		/// Enqueue, QueuePop (z17531) and System.Collections.Queue (m7418) are the queue-related
		/// names in the table, each a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7430 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enqueue");
		/// <summary>
		/// GetType, GetHashCode (m1170), Equals (m1116), ToString (m384) and Finalize (m5784) are
		/// member names of System.Object, which is held in m96.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113627 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(32);
		/// <summary>
		/// Microsoft.Win32.Registry in z114199 is a prefix of this text, so StartsWith on the
		/// shorter value also matches RegistryKey; only equality tells them apart. RegistryKey
		/// member names such as OpenSubKey, CreateSubKey and GetValueNames are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Win32.RegistryKey");
		/// <summary>
		/// KanjiWindowHeight is one of many bare names, including CursorSize, CaptionHeight,
		/// MenuHeight and MonitorCount, that match properties of
		/// System.Windows.Forms.SystemInformation, held as a full name in z114701.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114987 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KanjiWindowHeight");
		/// <summary>
		/// AddMessageFilter, RemoveMessageFilter (z110395), the interface
		/// System.Windows.Forms.IMessageFilter (z111603) and its method name PreFilterMessage
		/// (m11628) form one group in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMessageFilter");
		/// <summary>
		/// Held alone; no hyphenated name starting with pl- appears in this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13600 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(27);
		/// <summary>
		/// DateTimeFormat and NumberFormat (m11898) match the CultureInfo properties that lead to
		/// the pattern and separator names found throughout the table, such as ShortDatePattern and
		/// NumberDecimalSeparator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTimeFormat");
		/// <summary>
		/// 33 is the largest of the run of small integers; the next larger integer atom is 127 in
		/// z113539.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(33);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(26);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(24);
		/// <summary>
		/// CursorSize ends in Size like many names here (BorderSize, IconSize, DragSize,
		/// SmallIconSize); a suffix test for Size would also catch System.Drawing.Size in z114713.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CursorSize");
		/// <summary>
		/// TwoLetterISORegionName and TwoLetterISOLanguageName (z112313) share the 12-character
		/// prefix TwoLetterISO. ThreeLetterISORegionName (m11688) ends the same way as this one but
		/// starts with a different word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TwoLetterISORegionName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z111707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(18);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
		/// <summary>
		/// The last segment of this enum name is DragAction (m5348). The bare names Continue
		/// (z15359), Drop (z15377) and Cancel (z15349) match that enum's members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragAction");
		/// <summary>
		/// Holds 1, while z1261 holds 0. The value lives only in the constructor argument, so
		/// changing the literal changes what every reader of the field gets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Idle");
		/// <summary>
		/// MinimumWindowSize and MinimizedWindowSize (z115065) agree on their first five
		/// characters, Minim, then differ. MinWindowTrackSize (m15104) and
		/// MinimizedWindowSpacingSize (m15078) are further separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinimumWindowSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16);
		/// <summary>
		/// LParam, WParam (m14152), Msg (m14124), HWnd (m14094) and Result (m14138) match the
		/// members of System.Windows.Forms.Message (z111633); GetLParam (z114083) is a separate
		/// method name on that type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LParam");
		/// <summary>
		/// Environment is the second segment of System.Environment.SpecialFolder in m14550, whose
		/// last segment is SpecialFolder in m14560.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment");
		/// <summary>
		/// ToolWindowCaptionHeight ends with CaptionHeight (z114765), so a suffix match on
		/// CaptionHeight takes both. ToolWindowCaptionButtonSize (z115339) likewise ends with
		/// CaptionButtonSize (m14752).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolWindowCaptionHeight");
		/// <summary>
		/// Hide matches a member of System.Windows.Forms.ArrangeStartingPosition, alongside
		/// TopLeft, TopRight, BottomLeft and BottomRight.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hide");
		/// <summary>
		/// WaveAudio is one of the bare data format names, with Text, UnicodeText, Rtf, Html,
		/// Bitmap, Dib, Tiff and others, matching fields of System.Windows.Forms.DataFormats held
		/// in m10710.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10914 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WaveAudio");
		/// <summary>
		/// VerticalScrollBarThumbHeight and HorizontalScrollBarThumbWidth (m14948) differ in two
		/// words, the orientation and the dimension, so one cannot be made from the other by a
		/// single substitution.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalScrollBarThumbHeight");
		/// <summary>
		/// CalendarWeekRule and FirstDayOfWeek (m12216) are DateTimeFormatInfo property names
		/// stored as bare text, separate from the System.DayOfWeek type name in m15934.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarWeekRule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14);
		/// <summary>
		/// This 42-character value differs from the bare Cancel in z15349 by case, by the
		/// apostrophes and by the dotted prefix; a case-insensitive comparison alone cannot make
		/// them equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15347 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.object.dragdrop.DragSource.CANCEL\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionButtonSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z112217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
		/// <summary>
		/// The hyphens split this 10-character value into three parts, sr, SP and Latn, while the
		/// other culture names here have one or two parts. Code that splits culture names on
		/// hyphens must not assume exactly two pieces.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7106 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sr-SP-Latn");
		/// <summary>
		/// ENGLISH_US adds 10 characters to the 29-character SubLanguages prefix, so with the
		/// closing apostrophe the value is 40 characters. The other ENGLISH_* atoms follow the same
		/// pattern; ENGLISH_EIRE, for example, reaches 42.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ENGLISH_US\'");
		/// <summary>
		/// System.Drawing.Point and System.Drawing.Size (z114713) share the 15-character
		/// System.Drawing. start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
		/// <summary>
		/// Holding 0 does not leave the field empty: like every field here it is set to a
		/// constructed IntegerAtom, not left null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		/// <summary>
		/// BootMode, DebugOS (m14830), Network (z115221), Secure (m15286) and PenWindows (m15234)
		/// also match SystemInformation property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BootMode");
		/// <summary>
		/// zh-SG, zh-CN (m7116) and zh-TW (m7216) all start with zh-, yet no bare zh atom exists,
		/// unlike es and nl, which appear both alone and with a region.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("zh-SG");
		/// <summary>
		/// DoubleClickTime and DoubleClickSize (z114843) share the 11-character start DoubleClick
		/// and differ only in the final word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoubleClickTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TwoLetterISOLanguageName");
		/// <summary>
		/// add_Disposed and remove_Disposed (z18133) are the one accessor pair here with no bare
		/// event-name atom beside them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8062 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("add_Disposed");
		/// <summary>
		/// Target and Method (z11143) match the two properties of System.Delegate (m1016). The
		/// lowercase method in z11465 is different text under a case-sensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Target");
		/// <summary>
		/// Now is a DateTime member name, like Date, Day, Hour, Minute, Second, Millisecond, Month,
		/// Year, Ticks and TimeOfDay elsewhere. System.DateTime is held in z115635 and the bare
		/// DateTime in z115785.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Now");
		/// <summary>
		/// SecurityIdentity is one of several System.EnterpriseServices full names, with
		/// SecurityCallContext (z14073), SecurityCallers (m4174), ContextUtil (z13401) and
		/// TransactionVote (m3754). The namespace segment alone is EnterpriseServices in z13463.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityIdentity");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveMessageFilter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplicationData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10894 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tiff");
		/// <summary>
		/// Up, Down (z115459), Left (z115469) and Right (z115479) match the members of
		/// System.Windows.Forms.ArrangeDirection, whose full name is in m15440.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Up");
		/// <summary>
		/// The temp_ atoms share a 5-character prefix. This one is 10 characters and is itself a
		/// prefix of temp_Int64A (z1583) and temp_Int64B (z1585), so a StartsWith test on it
		/// matches three atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64");
		/// <summary>
		/// The last segment IOleDataObject also ends
		/// System.Windows.Forms.UnsafeNativeMethods.IOleDataObject (z111051); comparing only last
		/// segments would treat the two names as one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111043 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ole32.IOleDataObject");
		/// <summary>
		/// Application in z19931 is this name's last segment. Application also starts
		/// ApplicationExit (m9952) and ApplicationData (z114561), so a prefix match on it reaches
		/// well past this type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Application");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
		/// <summary>
		/// WriteEntry and the entry type names Information (m5798), Warning (m6040), Error (m5760),
		/// SuccessAudit (m5750) and FailureAudit (m5740) go with System.Diagnostics.EventLog
		/// (m5728) and EventLogEntryType (full in z15897, bare in z15739).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5896 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteEntry");
		/// <summary>
		/// pt-BR is 5 characters, and its first two, pt, are the whole of m7076.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pt-BR");
		/// <summary>
		/// PropertyLockMode and PropertyReleaseMode (z14487) name two System.EnterpriseServices
		/// enums. SetGet (z14475) and Method (z11143) match lock-mode members, Standard (m4500) and
		/// Process (m4488) match release-mode members; Method is thus shared text with the Delegate
		/// group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyLockMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4062 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Convert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Long");
		/// <summary>
		/// ClipboardSetDataObject is a single word starting with Clipboard. The Clipboard type is
		/// held as System.Windows.Forms.Clipboard in m10656, and GetDataObject sits in z110675 as
		/// its own name; no atom holds SetDataObject alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipboardSetDataObject");
		/// <summary>
		/// getDefaultLanguage is 18 characters, so with the 23-character Locale prefix and the
		/// closing quote this value is 42 characters long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getDefaultLanguage\'");
		/// <summary>
		/// SetAbort and SetComplete (m3724), with EnableCommit (m3480), DisableCommit (z13465) and
		/// DeactivateOnReturn (m3508), match ContextUtil member names that set a transaction's
		/// outcome.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3710 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetAbort");
		/// <summary>
		/// 4100 and the other four-digit values are int literals far below int.MaxValue
		/// (2147483647), so they bind to the same IntegerAtom constructor as the small values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4100);
		/// <summary>
		/// System.EnterpriseServices.SharedProperty (z14283) is a prefix of this name and of
		/// SharedPropertyGroupManager (m4398), so only exact comparison separates the three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroup");
		/// <summary>
		/// nl-BE and fr-BE (z16755) share the -BE ending; the quoted SubLanguages atoms
		/// DUTCH_BELGIAN (m13820) and FRENCH_BELGIAN (m13890) are separate text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16745 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nl-BE");
		/// <summary>
		/// AddMilliseconds joins AddSeconds, AddMinutes, AddHours, AddDays, AddMonths and AddYears
		/// as DateTime Add names; each is its own atom, and Add alone (z133) is a prefix of all of
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMilliseconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4105);
		/// <summary>
		/// System.MulticastNotSupportedException shares its System.Multicast start with
		/// System.MulticastDelegate (z11209), so a StartsWith check on System.Multicast matches
		/// both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MulticastNotSupportedException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4108);
		/// <summary>
		/// ToLongTimeString, ToShortTimeString (m15864), ToLongDateString (z115825) and
		/// ToShortDateString (z115851) each differ from two of the others by a single word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15838 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToLongTimeString");
		/// <summary>
		/// ArrangeDirection (m15458) is the last segment of this full name; ArrangeStartingPosition
		/// appears the same way, in full (z115497) and bare (z115515).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ArrangeDirection");
		/// <summary>
		/// The ArrayList member names Add, AddRange, Insert, Remove, RemoveRange, GetRange,
		/// IndexOf, Contains, Clear, Clone, TrimToSize and Capacity appear as separate bare atoms,
		/// while quoted ones such as 'System.Collections.ArrayList.Count' hold owner and member
		/// together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ArrayList");
		/// <summary>
		/// System.Exception and the bare Exception (z115589) differ only by the 7-character System.
		/// prefix. System.Threading.ThreadExceptionEventArgs (m15580) contains Exception but equals
		/// neither.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
		/// <summary>
		/// 127 is the one three-digit integer atom, between the small values up to 33 and the
		/// four-digit ones, which start at 1025.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113539 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(127);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetGet");
		/// <summary>
		/// getNegativePosition and getPositivePosition (m12632) are both 19 characters, so both
		/// quoted values are 23 + 19 + 1 = 43 characters and differ only in the eight letters of
		/// Negative and Positive.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112551 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getNegativePosition\'");
		/// <summary>
		/// temp_array uses a lowercase a, while temp_ArrayList (m146) capitalises it, so under
		/// ordinal comparison temp_array is not a prefix of temp_ArrayList.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112453 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInstalledLanguages");
		/// <summary>
		/// Stop, Start (z18159), Enabled (z18119), Interval (z18077) and AutoReset (m8094) match
		/// members of System.Timers.Timer, held in m8050.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8172 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15996 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Minute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("remove_ApplicationExit");
		/// <summary>
		/// IsString, IsBinary (m1830) and IsDWord (m1844) line up by their last word with the
		/// Type_String, Type_Binary and Type_DWord atoms; no Is atom exists for Type_None or
		/// Type_Expand_String.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("remove_Idle");
		/// <summary>
		/// HorizontalScrollBarHeight and VerticalScrollBarWidth (m15404) swap both the orientation
		/// and the dimension word; HorizontalScrollBarArrowWidth (m14922) and
		/// VerticalScrollBarArrowHeight (m15378) do the same.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalScrollBarHeight");
		/// <summary>
		/// This quoted Locale path and the quoted 'System.Globalization.CompareInfo.Compare'
		/// (z111661, 42 characters) each hold a full member path in one atom; the bare Compare in
		/// z12337 and CompareInfo in m2336 are the separate pieces.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.compareStrings\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("remove_ThreadException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.util.TaskManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DebugOS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddDays");
		/// <summary>
		/// getCountry is 10 characters, so this value is 23 + 10 + 1 = 34 characters.
		/// getEnglishCountry (z112175) and getNativeCountry (z112471) end the same way, at 41 and
		/// 40 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCountry\'");
		/// <summary>
		/// System.Single and System.Double (m8076) have no lowercase keyword twin in the table,
		/// unlike System.Int32 and System.Int64, which have int and long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7542 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Capacity");
		/// <summary>
		/// System.Collections.Comparer and System.Collections.IComparer (m5698) differ by one
		/// letter after the last dot; an EndsWith test for Comparer accepts both, plus
		/// MultiComparer in m7246.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7984 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Comparer");
		/// <summary>
		/// Abort and Commit (z13777) are bare words, while SetAbort (m3710) contains Abort, so a
		/// Contains test for Abort matches both atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13767 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Abort");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16987 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ko");
		/// <summary>
		/// Text is the shortest data format name and a suffix of UnicodeText (m10904) and OemText
		/// (m10814).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10884 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		/// <summary>
		/// PropertyByPosition (m4380) is the tail of this text and CreateProperty (z14337) is its
		/// head, so both prefix and suffix tests overlap with this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreatePropertyByPosition");
		/// <summary>
		/// The NumberNegativePatterns.* atoms are the 22-character base name, a dot and a suffix:
		/// PrefixSeparator, PrefixNoSeparator, SuffixSeparator, SuffixNoSeparator or Parens. This
		/// one is 22 + 1 + 15 = 38 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePatterns.PrefixSeparator");
		/// <summary>
		/// PrimaryMonitorSize (m15260) shares the 14-character start PrimaryMonitor with this name,
		/// and its tail, Size, ends this one too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrimaryMonitorMaximizedWindowSize");
		/// <summary>
		/// DateSeparator, TimeSeparator (m12792) and ListSeparator (m12376) all end in the
		/// 9-character word Separator, which is also the last word of several
		/// NumberNegativePatterns and CurrencyPositivePatterns suffixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12038 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareInfo");
		/// <summary>
		/// A case-sensitive search for no does not find it inside nn-NO (m7056), but a
		/// case-insensitive one does, because that name ends in uppercase NO.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7046 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("no");
		/// <summary>
		/// RemoveBeginEndQuotes, RemoveTrailingSlash (z1707) and IsValidFileChar (z1675) are bare
		/// names with no dotted owner; System.IO.Path (z1601) and GetExtension (z1633) sit nearby.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveBeginEndQuotes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10874 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SymbolicLink");
		/// <summary>
		/// SecurityCallContext appears in full here and bare in z14085. CurrentCall (m4086),
		/// Callers (z14087), DirectCaller (z14865), OriginalCaller (m4892) and IsUserInRole (m4164)
		/// match its member names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14073 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114791 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComputerName");
		/// <summary>
		/// CurrencySymbol (m12000) is a suffix of ISOCurrencySymbol, so EndsWith on CurrencySymbol
		/// matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ISOCurrencySymbol");
		/// <summary>
		/// The lowercase f in the middle of the method text is part of the value and is compared
		/// exactly as written. The value is 51 characters: the 23-character prefix, 27 for the
		/// method text and the closing quote.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11926 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencyfractionalDigits\'");
		/// <summary>
		/// temp_BinaryReader and System.IO.BinaryReader (z1469) both end in BinaryReader; only the
		/// text before that differs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1557 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_BinaryReader");
		/// <summary>
		/// NativeName, EnglishName (m12176) and DisplayName (z111871) all end with Name, which is
		/// the whole of m1802.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12474 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NativeName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9960 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("add_ApplicationExit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.EventLog");
		/// <summary>
		/// int is three lowercase letters and never equals the System.Int32 atom in m1440 as text;
		/// any mapping between the two spellings has to come from the code that reads them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OriginalCaller");
		/// <summary>
		/// Type_Binary, Type_String (m2042), Type_Expand_String (m2020), Type_None (z12031) and
		/// Type_DWord (z12009) share the 5-character Type_ prefix. The RegType_ atoms contain Type_
		/// but do not start with it, so StartsWith keeps the two groups apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1998 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Threading.ThreadExceptionEventArgs");
		/// <summary>
		/// RegType_DWord is an exact prefix of RegType_DWord_Big_Endian (m1908) and
		/// RegType_DWord_Little_Endian (m1918), so a StartsWith test on it matches all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord");
		/// <summary>
		/// The quoted text ends in doSort with a lowercase d; the value is 25 characters and holds
		/// the whole path in one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.Sort.doSort\'");
		/// <summary>
		/// Because the quoted Locale atoms begin with an apostrophe, this unquoted name is not
		/// their text prefix: StartsWith with this value returns false for
		/// 'com.ms.wfc.app.Locale.getCountry' until the leading quote is removed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.app.Locale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114677 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Personal");
		/// <summary>
		/// Bare AutoReset here; z18093 holds 'System.Timers.Timer.AutoReset' in quotes, 31
		/// characters, the same length as 'com.ms.util.Timer.getRepeat()' in m8092.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8094 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoReset");
		/// <summary>
		/// ActivityId, TransactionId (z13653) and ContextId (m3494) all end in Id, the whole text
		/// of z111003.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActivityId");
		/// <summary>
		/// java.lang.String, java.lang.Object (z110059) and java.lang.Class (z111087) share the
		/// 10-character java.lang. prefix; java.io.File (m6068) is the other java name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppendToStringBuffer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10720 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataFormats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnicodeText");
		/// <summary>
		/// This value is 38 characters: 26 for the apostrophe, Microsoft.Win32.Registry and the
		/// dot, 11 for CurrentUser and 1 for the closing quote. The bare CurrentUser is z11753.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'Microsoft.Win32.Registry.CurrentUser\'");
		/// <summary>
		/// The full enum name is in m5146. None (z15191), Copy (m2316), Move (z15181) and Link
		/// (z15171) match member names of that enum.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragDropEffects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ro");
		/// <summary>
		/// Four dot-separated segments. Its property names sit in the table only as bare text, so
		/// nothing in this table itself ties a name such as MenuHeight to this type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114701 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SystemInformation");
		/// <summary>
		/// Position is the last segment of BaseStream.Position (z1589) and appears inside
		/// PropertyByPosition and ArrangeStartingPosition, so only exact comparison picks this bare
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Position");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16967 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("en-IE");
		/// <summary>
		/// Remove is a prefix of RemoveRange (m304), RemoveIntArray (z17401), RemoveMessageFilter,
		/// RemoveBeginEndQuotes and RemoveTrailingSlash. The remove_ accessor names start with a
		/// lowercase r, so a case-sensitive StartsWith leaves them out.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114083 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLParam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ArrayList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12216 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstDayOfWeek");
		/// <summary>
		/// FixedFrameBorderSize ends with FrameBorderSize (z114909), which ends with BorderSize
		/// (z114739); Border3DSize (m14714) shares only the Border start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14896 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedFrameBorderSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16715 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sq");
		/// <summary>
		/// getCurrencyPositiveSeparation and getCurrencyNegativeSeparation (m11956) are both 29
		/// characters, making each quoted value 23 + 29 + 1 = 53 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111985 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencyPositiveSeparation\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5784 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize");
		/// <summary>
		/// temp_Int64B is declared before temp_Int64A on the next line. Since neither initializer
		/// depends on the other, the swapped order has no effect on either value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64B");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1583 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int64A");
		/// <summary>
		/// MoveIntArray, RemoveIntArray (z17401), GetIntArray (m188) and ToIntArray (z1371) all end
		/// in the 8-character word IntArray.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveIntArray");
		/// <summary>
		/// GetInvocationList, DynamicInvoke (m1102) and Combine (m616) are member names of
		/// System.Delegate, held in m1016.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInvocationList");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11465 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedProperty");
		/// <summary>
		/// Globalization is the second segment of System.Globalization.CultureInfo, RegionInfo and
		/// Calendar, each held as a full name elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Globalization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int64");
		/// <summary>
		/// Send (m14512) and SendWait (m14526) match this type's methods. SendTo (z114633) also
		/// starts with Send but belongs to the SpecialFolder names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SendKeys");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Contains");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15897 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.EventLogEntryType");
		/// <summary>
		/// Delegate (z11059) is the last segment of this name, of System.MulticastDelegate (z11209)
		/// and of com.ms.lang.Delegate (z110051), so last-segment matching cannot separate the
		/// three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Delegate");
		/// <summary>
		/// OptionalCalendars is bare, and 'com.ms.wfc.app.Locale.getOptionalCalendarType' (m12578)
		/// is a quoted path; neither text contains the other, because Calendars and CalendarType
		/// end differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionalCalendars");
		/// <summary>
		/// es-ES and es-MX (m7026) both start with the bare es in m7166, so a StartsWith test on es
		/// matches all three.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("es-ES");
		/// <summary>
		/// NextValue, NextElement (m2240) and HasMoreValues (z12213) are bare enumeration-style
		/// names with no owner prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextValue");
		/// <summary>
		/// getInstalledLocales is 19 characters, giving 23 + 19 + 1 = 43 for the quoted value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getInstalledLocales\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113651 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePatterns");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SuccessAudit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuCheckSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
		/// <summary>
		/// Part of the com.ms.wfc family, under a ui segment rather than the app segment used by
		/// the Locale, Time and IDataObject names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ui.UserControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Move");
		/// <summary>
		/// NativeMouseWheelSupport, MouseWheelPresent (m15182), MouseWheelScrollLines (z115195),
		/// MousePresent (z115169) and MouseButtons (z115143) share the Mouse start; MouseButtons is
		/// also a prefix of MouseButtonsSwapped (m15156).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NativeMouseWheelSupport");
		/// <summary>
		/// Two dotted segments, BaseStream (m480) and Seek (z1561). BaseStream.Position (z1589) has
		/// the same first segment, so splitting on the dot lines each piece up with a bare atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Seek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyByPosition");
		/// <summary>
		/// AbbreviatedMonthNames ends with MonthNames (z112457), and AbbreviatedDayNames (m11704)
		/// ends with DayNames (z112067).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11734 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbbreviatedMonthNames");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.ContextUtil");
		/// <summary>
		/// getNativeLanguage, getNativeCountry (z112471) and getNativeCurrencyName (m12486) all
		/// start with getNative after the shared quoted prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getNativeLanguage\'");
		/// <summary>
		/// Date is a prefix of DateTime, DateSeparator and DateTimeFormat, so only exact comparison
		/// picks this 4-character atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
		/// <summary>
		/// Unquoted; the quoted 'com.ms.lang.RegKey.*' atoms start with a 20-character prefix that
		/// includes the leading apostrophe and trailing dot, so this text is not their prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.lang.RegKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12376 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WParam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14668 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Templates");
		/// <summary>
		/// com.ms.wfc.app.Time and com.ms.win32.SYSTEMTIME (m16168) are the com.ms names for time;
		/// the second has an all-uppercase last segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.app.Time");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.IntRanges.indexOf\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Timers.Timer.AutoReset\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Environment.SpecialFolder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18119 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		/// <summary>
		/// This value is 38 characters, the same as the CurrentUser form, since ClassesRoot and
		/// CurrentUser are both 11 letters. The com.ms.lang.RegKey form
		/// 'com.ms.lang.RegKey.CLASSES_ROOT' (z11307) is 33.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'Microsoft.Win32.Registry.ClassesRoot\'");
		/// <summary>
		/// fr-CH and de-CH (z16875) share the -CH ending; an EndsWith test on -CH matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7196 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fr-CH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Palette");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2490 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstalledInputLanguages");
		/// <summary>
		/// Id is two characters and a suffix of ActivityId, TransactionId and ContextId, so it
		/// needs exact comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Id");
		/// <summary>
		/// LButton, RButton (m5318) and MButton (m5308) differ only in their first letter; the
		/// quoted 'com.ms.object.dragdrop.DragSession.MBUTTON' (z15307) is an uppercase path form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LButton");
		/// <summary>
		/// DragFullWindows and DragSize (z114883) match SystemInformation property names and share
		/// only the Drag start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragFullWindows");
		/// <summary>
		/// LongTimePattern, ShortTimePattern (m12736), LongDatePattern (z112389), ShortDatePattern
		/// (z112053) and YearMonthPattern (m12818) all end in Pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LongTimePattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyGroupSeparator");
		/// <summary>
		/// IsUserInRole and IsCallerInRole (m3668) share the InRole ending; IsUserInRole is 12
		/// characters and IsCallerInRole 14.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4164 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsUserInRole");
		/// <summary>
		/// getEnglishCountry is 17 characters, so this value is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getEnglishCountry\'");
		/// <summary>
		/// System.String and java.lang.String (z11573) share the last segment String but differ in
		/// owner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112593 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15171 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Link");
		/// <summary>
		/// GetSubKeyNames, GetValueNames (m14458), SubKeyCount (z114399) and ValueCount (z114445)
		/// match RegistryKey member names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSubKeyNames");
		/// <summary>
		/// DeleteSubKey (z11337) is a prefix of DeleteSubKeyTree, so StartsWith on it matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteSubKeyTree");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10804 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MetafilePict");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToLongDateString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Clipboard");
		/// <summary>
		/// SetData and GetData (z111075) differ in their first letter; GetData is also a prefix of
		/// GetDataPresent (m11116) and GetDataObject (z110675).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteSubKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionHeight");
		/// <summary>
		/// PositiveSign and NegativeSign (m12564) share the Sign ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PositiveSign");
		/// <summary>
		/// temp_Thread and ThreadClass (m10188) both contain Thread, as do ThreadStart,
		/// ThreadException and the System.Threading names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Thread");
		/// <summary>
		/// AddRange (z153) is a prefix of AddRanges (z16145), so StartsWith on AddRange also
		/// matches the plural; AddToArray shares only Add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16127 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddToArray");
		/// <summary>
		/// com.ms.util.IntRanges and com.ms.util.UnsignedIntRanges (m8640) both end in IntRanges,
		/// so an EndsWith test on it matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.util.IntRanges");
		/// <summary>
		/// RegKeyEnum is a prefix of RegKeyEnumerator (m1778), RegKeyEnumInt (m2096),
		/// RegKeyEnumString (m2140) and RegKeyEnumByteArray (z12051).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinimizedWindowSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoubleClickSize");
		/// <summary>
		/// MethodInvoker is the last segment of System.Windows.Forms.MethodInvoker (z114165).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MethodInvoker");
		/// <summary>
		/// MacCodePage, OEMCodePage (z112161) and ANSICodePage (z112109) match
		/// System.Globalization.TextInfo property names; TextInfo itself is m12108.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12148 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MacCodePage");
		/// <summary>
		/// TicksPerMillisecond, TicksPerSecond, TicksPerMinute, TicksPerHour and TicksPerDay share
		/// the 8-character TicksPer prefix, and Ticks (m16036) is a prefix of all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TicksPerMillisecond");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Threading.ManualResetEvent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112471 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getNativeCountry\'");
		/// <summary>
		/// setDecimalGrouping and setTimeFormat (m13278) are the quoted Locale atoms whose method
		/// text starts with set. getDecimalGrouping (z112081) differs from this value in one
		/// letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113055 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.setDecimalGrouping\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveIntArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12792 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15700 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddHours");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToShortTimeString");
		/// <summary>
		/// NeutralCultures and InstalledWin32Cultures (m12258) match CultureTypes member names;
		/// GetCultures (z16889) shares the Cultures ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NeutralCultures");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("en-ZA");
		/// <summary>
		/// getRootKey is 10 characters, so with the 20-character RegKey prefix and the closing
		/// quote the value is 31 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1466 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.lang.RegKey.getRootKey\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11387 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumValue");
		/// <summary>
		/// IsMetric matches a System.Globalization.RegionInfo property; that type is held in full
		/// in z111687 and bare in m12418.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsMetric");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rtf");
		/// <summary>
		/// constructor is one of the all-lowercase words here, with method (z11465), field
		/// (z15249), property (m13798), type (m1464) and write (z1415). Several have capitalised
		/// twins, such as Method and Property, that differ only in the first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareTo");
		/// <summary>
		/// 22 characters of base name, a dot and the 6-character Parens give 29; this is the
		/// shortest of the NumberNegativePatterns.* atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePatterns.Parens");
		/// <summary>
		/// Start is a prefix of StartMenu (m14650), Startup (z114659) and StartupPath (z110337), so
		/// only exact comparison picks out the Timer method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseButtons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SendWait");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Information");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseButtonsSwapped");
		/// <summary>
		/// Close and Flush (m1412) are bare method names with no owner text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
		/// <summary>
		/// This 18-digit literal is above int.MaxValue and uint.MaxValue but below long.MaxValue,
		/// so C# types it as long and the IntegerAtom constructor used here must accept a long or a
		/// type a long converts to.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z116085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(473669856000000000);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115221 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Network");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// System.Windows.Forms.DragEventArgs contrasts with the quoted
		/// 'System.Windows.Forms.DragEventArgs.KeyState' (z15281, 45 characters) and the bare
		/// KeyState (z15283).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragEventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDefined");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2042 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_String");
		/// <summary>
		/// 3076, 3079, 3081, 3082, 3084 and 3098 are the values in the 3000s; they are spread over
		/// several lines out of order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3076);
		/// <summary>
		/// CHINESE_TRADITIONAL is 19 characters, giving 29 + 19 + 1 = 49; CHINESE_SIMPLIFIED
		/// (z113799) is 18, giving 48.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.CHINESE_TRADITIONAL\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3079);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Timers.Timer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3082);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3084);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRanges");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13465 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisableCommit");
		/// <summary>
		/// Run is separate from the quoted forms 'System.Windows.Forms.Application.Run' (m10490, 38
		/// characters) and 'com.ms.wfc.app.Application.run' (z110489, 32 characters), whose last
		/// words differ in case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Run");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115039 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMinutes");
		/// <summary>
		/// 3098 is the largest of the 3000s values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z113981 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3098);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShortDatePattern");
		/// <summary>
		/// The digits 639 are part of the method text. getISO639LanguageName is 21 characters, so
		/// the value is 45.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getISO639LanguageName\'");
		/// <summary>
		/// GetValue is a prefix of GetValueNames (m14458); SetValue (z11653), DeleteValue (m1352)
		/// and GetEnumValue (z11387) share only the Value ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetValue");
		/// <summary>
		/// Startup (z114659) is a prefix of StartupPath, so StartsWith on Startup matches both
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartupPath");
		/// <summary>
		/// Exit (z110233) is a prefix of ExitThread.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExitThread");
		/// <summary>
		/// Microsoft, Win32 (m1310) and Registry (z11311) are the three segments of
		/// Microsoft.Win32.Registry in z114199, each also held alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft");
		/// <summary>
		/// 'System.Collections.ArrayList.Contains' and 'com.ms.util.IntRanges.contains' (m6268) end
		/// in the same word with different first-letter case; the bare Contains is m6270.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Collections.ArrayList.Contains\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("sk");
		/// <summary>
		/// com.ms.com._Guid and com.ms.com.Variant (z14765) share the com.ms.com. prefix; this
		/// one's last segment starts with an underscore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com._Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Diagnostics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16917 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("el-GR");
		/// <summary>
		/// getTimeLeadingZero, getMonthLeadingZero (m12434) and getDayLeadingZero (m12052) share
		/// the LeadingZero ending inside the quotes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getTimeLeadingZero\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Down");
		/// <summary>
		/// Read is a prefix of ReadInput (m518), so StartsWith on Read matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMonths");
		/// <summary>
		/// GetEnumerator and RegKeyEnumerator (m1778) both end in Enumerator.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetEnumerator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11753 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentUser");
		/// <summary>
		/// getCurrencyPositivePosition inserts Currency between get and Positive, so
		/// getPositivePosition (m12632) is not a substring of it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11970 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencyPositivePosition\'");
		/// <summary>
		/// Current is a prefix of CurrentUser, CurrentCulture, CurrentCall, CurrentConfig and
		/// CurrentInputLanguage, so only exact comparison picks this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Current");
		/// <summary>
		/// Forms is the third segment of every System.Windows.Forms name in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		/// <summary>
		/// System.Windows.Forms.IDataObject and com.ms.wfc.app.IDataObject (m11036) share the last
		/// segment IDataObject.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10678 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.IDataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8076 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Double");
		/// <summary>
		/// AMDesignator and PMDesignator (m12606) differ only in their first letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AMDesignator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3508 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeactivateOnReturn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("es-MX");
		/// <summary>
		/// ENGLISH_UK is 10 characters, so the value is 40, the same as ENGLISH_US.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ENGLISH_UK\'");
		/// <summary>
		/// This 17-digit literal, like the 18-digit one above, exceeds int.MaxValue, so C# types it
		/// as long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z116037 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(31241376000000000);
		/// <summary>
		/// NORWEGIAN_BOKMAL and NORWEGIAN_NYNORSK (m13960) share the 10-character NORWEGIAN_ start;
		/// the values are 29 + 16 + 1 = 46 and 29 + 17 + 1 = 47 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.NORWEGIAN_BOKMAL\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrimaryMonitorSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.util.UnsignedIntRanges");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14624 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Recent");
		/// <summary>
		/// CurrencyNegativePattern and CurrencyPositivePattern (z111971) lack the final s of
		/// CurrencyPositivePatterns (m13726); the latter is a prefix of the dotted
		/// CurrencyPositivePatterns.* atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyNegativePattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TicksPerHour");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnterpriseServices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalScrollBarThumbWidth");
		/// <summary>
		/// FRENCH_SWISS, GERMAN_SWISS (m13930) and ITALIAN_SWISS (m13940) share the _SWISS ending
		/// inside the quotes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13910 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.FRENCH_SWISS\'");
		/// <summary>
		/// getDecimalGrouping and getCurrencyDecimalGrouping (z111897) end the same way; the latter
		/// adds Currency after get.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112081 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getDecimalGrouping\'");
		/// <summary>
		/// The quoted System.Windows.Forms DataFormats path ends in Serializable, the same word as
		/// the bare m10926; 'com.ms.wfc.app.DataFormats.CF_WFCOBJECT' (m10924) is a separate quoted
		/// path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110925 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.DataFormats.Serializable\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1908 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord_Big_Endian");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumInt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToFileTime");
		/// <summary>
		/// Form is a prefix of Format (m10994) and Forms (m2332), so only exact comparison picks
		/// this atom; its full name is System.Windows.Forms.Form in m10504.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10274 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
		/// <summary>
		/// StringFormat ends with Format, as does DateTimeFormat and NumberFormat.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15078 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinimizedWindowSpacingSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialFolder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Object");
		/// <summary>
		/// MyTransactionVote ends with TransactionVote (m3766), which is the last segment of
		/// System.EnterpriseServices.TransactionVote (m3754).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MyTransactionVote");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromFileTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataObject");
		/// <summary>
		/// This is a StringAtom, so it holds ten characters of text, not a number. A reader needing
		/// a numeric value must parse it, and a plain decimal parse such as int.Parse rejects the
		/// 0x prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18593 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0x80000000");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Msg");
		/// <summary>
		/// The closing apostrophe of 'com.ms.wfc.app.Locale.getTimeFormat' (z112735) keeps it from
		/// being a text prefix of this atom, although the names inside the quotes share the
		/// getTimeFormat start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getTimeFormatString\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SendTo");
		/// <summary>
		/// RemoveRange differs from the quoted 'System.Collections.ArrayList.RemoveRanges' (m6546)
		/// by the plural s; 'com.ms.util.IntRanges.removeRanges' (z16545) uses a lowercase r.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveRange");
		/// <summary>
		/// System.Type contrasts with the bare Type (m1816) and lowercase type (m1464), which
		/// differ from each other only by case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		/// <summary>
		/// GetFolderPath belongs with System.Environment.SpecialFolder (m14550); it ends in Path,
		/// the whole of z1615.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFolderPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com.Variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10926 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Serializable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileVersionInfo");
		/// <summary>
		/// Create is a prefix of CreateProperty, CreatePropertyGroup, CreatePropertyByPosition,
		/// CreateSubKey and CreateArrayList.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114055 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Create");
		/// <summary>
		/// getCurrencyNegativePosition is 27 characters, the same as its Positive twin, so both
		/// values are 51 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencyNegativePosition\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InternetCache");
		/// <summary>
		/// DUTCH_BELGIAN is 13 characters, so this value is 43.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13820 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.DUTCH_BELGIAN\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Group");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencyNegativeSeparation\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MonitorsSameDisplayFormat");
		/// <summary>
		/// Array is the last segment of System.Array (z15623) and appears inside temp_ArrayList,
		/// CreateArrayList and the IntArray names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadInput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11704 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AbbreviatedDayNames");
		/// <summary>
		/// OnThreadException contains ThreadException (z110021) after the On prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnThreadException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ru");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OemText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MethodInvoker");
		/// <summary>
		/// CreateProperty (z14337) is a prefix of this name and of CreatePropertyByPosition
		/// (m4352).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreatePropertyGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getMonthLeadingZero\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12418 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7216 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("zh-TW");
		/// <summary>
		/// System.Void sits with the other full System type names; no keyword spelling of it
		/// appears in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Collections.ArrayList.RemoveRanges\'");
		/// <summary>
		/// System.Globalization.Calendar ends in Calendar, which also starts OptionalCalendars and
		/// CalendarWeekRule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.Calendar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsValidFileChar");
		/// <summary>
		/// SERBO_CROATIAN_LATIN is 20 characters, giving 50; the CYRILLIC twin in m13980 is 23,
		/// giving 53.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.SERBO_CROATIAN_LATIN\'");
		/// <summary>
		/// GetFormat is a prefix of GetFormats (z111149), so StartsWith on it matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFormat");
		/// <summary>
		/// 'System.Collections.ArrayList.Count' is 36 characters; 'com.ms.util.IntRanges.size'
		/// (m6594) is 28 and has a different last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16595 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Collections.ArrayList.Count\'");
		/// <summary>
		/// 3081 is declared far from the other 3000s values; its position says nothing about its
		/// value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3081);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Startup");
		/// <summary>
		/// MinValue and MaxValue (z116075) differ only in their first three letters, Min and Max.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HasMoreValues");
		/// <summary>
		/// LOCALMACHINE_ROOT is 17 characters, so this value is 20 + 17 + 1 = 38; the bare
		/// LocalMachine is z11545.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.lang.RegKey.LOCALMACHINE_ROOT\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bitmap");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Registry");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int32");
		/// <summary>
		/// CurrencyGroupSizes and NumberGroupSizes (m12082) share the GroupSizes ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyGroupSizes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("History");
		/// <summary>
		/// CurrencyPositivePatterns is 24 characters, so this value is 24 + 1 + 15 = 40.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyPositivePatterns.PrefixSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Result");
		/// <summary>
		/// SmallIconSize (m15312) ends with IconSize, and IconSpacingSize (m14974) shares only the
		/// Icon start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114961 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Ticks");
		/// <summary>
		/// MinWindowTrackSize and MaxWindowTrackSize (m15000) differ only in their first three
		/// letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinWindowTrackSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10994 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Format");
		/// <summary>
		/// The RegType_ atoms share an 8-character prefix: RegType_None, Sz, Expand_Sz, Multi_Sz,
		/// Binary, DWord and its two endian forms, Link and Resourse_List.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1938 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Link");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumerator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FrameBorderSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Compare");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveTrailingSlash");
		/// <summary>
		/// TimeSpan is the last segment of System.TimeSpan (z115647).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16074 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeSpan");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstalledUICulture");
		/// <summary>
		/// TrimToSize is an ArrayList member name stored bare.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrimToSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.app.IDataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BottomRight");
		/// <summary>
		/// MonthNames is a suffix of AbbreviatedMonthNames (m11734).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MonthNames");
		/// <summary>
		/// ITALIAN_SWISS is 13 characters, so this value is 43.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13940 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ITALIAN_SWISS\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Copy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
		/// <summary>
		/// Add is a prefix of every Add* name here, but not of the add_ accessor names under
		/// case-sensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetStringItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TimeOfDay");
		/// <summary>
		/// FileVersionInfo (m6066) is a prefix of the last segment FileVersionInformation here, so
		/// StartsWith on it still matches this quoted path's text after the prefix is removed. The
		/// value is 36 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.FileVersionInformation\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Send");
		/// <summary>
		/// Shift and the quoted uppercase 'com.ms.object.dragdrop.DragSession.SHIFT' (m5328) differ
		/// by case, apostrophes and prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shift");
		/// <summary>
		/// FRENCH_CANADIAN is 15 characters, so this value is 45.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13900 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.FRENCH_CANADIAN\'");
		/// <summary>
		/// The DragSession prefix with its apostrophe and trailing dot is 36 characters, so with
		/// ALT and the closing quote this value is 40.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.object.dragdrop.DragSession.ALT\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Programs");
		/// <summary>
		/// ActiveForm ends with Form, which is also the last segment of System.Windows.Forms.Form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1371 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToIntArray");
		/// <summary>
		/// MidEastEnabled and DbcsEnabled (z114817) end with Enabled, the whole of z18119.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MidEastEnabled");
		/// <summary>
		/// RegType_Multi_Sz ends in _Sz, like RegType_Sz and RegType_Expand_Sz.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1948 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Multi_Sz");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("da");
		/// <summary>
		/// getCurrencyDecimalGrouping is 26 characters, so the value is 50.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111897 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencyDecimalGrouping\'");
		/// <summary>
		/// System.EnterpriseServices.SecurityCallers ends with Callers (z14087) and contains
		/// SecurityCaller, the last segment of com.ms.mtx.SecurityCaller.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SecurityCallers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14458 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetValueNames");
		/// <summary>
		/// RegKeyEnumByteArray is the longest RegKeyEnum name, at 19 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumByteArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Globalization.CompareInfo.Compare\'");
		/// <summary>
		/// Property and the lowercase property (m13798) differ only by case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4366 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10784 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Html");
		/// <summary>
		/// Values is a suffix of HasMoreValues (z12213).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Values");
		/// <summary>
		/// getOptionalCalendarType is 23 characters, so the value is 47.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12578 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getOptionalCalendarType\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15377 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drop");
		/// <summary>
		/// 2052 through 2074 form the run in the 2000s, declared in ascending order from here to
		/// 2074 with some strings among them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2052);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2055);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Users");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2057);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2058);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2060);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2064);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2067);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2068);
		/// <summary>
		/// Name is a suffix of NativeName, EnglishName, DisplayName, AccountName, UserName and
		/// ComputerName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2070);
		/// <summary>
		/// getNativeCurrencyName is 21 characters, so the value is 45.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getNativeCurrencyName\'");
		/// <summary>
		/// Unquoted and five segments long, unlike the quoted System.Windows.Forms.DataFormats
		/// paths for Serializable and CommaSeparatedValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataFormats.Format");
		/// <summary>
		/// 2074 is the last and largest of the 2000s values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2074);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.MulticastDelegate");
		/// <summary>
		/// getLanguage is 11 characters, so this value is 35.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getLanguage\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("es");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("et");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17531 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueuePop");
		/// <summary>
		/// getPositivePosition is 19 characters, so this value is 43, the same as
		/// getNegativePosition.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getPositivePosition\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
		/// <summary>
		/// DayOfYear and DayOfWeek (z115931) share the DayOf start.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115945 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayOfYear");
		/// <summary>
		/// Insert is a prefix of InsertElements (z1219).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		/// <summary>
		/// Day is a prefix of DayNames, DayOfWeek and DayOfYear, so only exact comparison picks
		/// this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Day");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplicationExit");
		/// <summary>
		/// de-AT and de-CH (z16875) start with de-, but no bare de atom exists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("de-AT");
		/// <summary>
		/// ENGLISH_NZ is 10 characters, so this value is 40.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ENGLISH_NZ\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DayOfWeek");
		/// <summary>
		/// ENGLISH_EIRE is 12 characters, so this value is 42.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13850 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ENGLISH_EIRE\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCultures");
		/// <summary>
		/// YearMonthPattern starts with Year (m16050), so StartsWith on Year matches both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12818 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("YearMonthPattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoEvents");
		/// <summary>
		/// CONTROL is 7 characters, so this value is 36 + 7 + 1 = 44; the bare Control is m5266.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.object.dragdrop.DragSession.CONTROL\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LCID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4866 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccountName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NegativeSign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShortTimePattern");
		/// <summary>
		/// StartMenu starts with Start (z18159), the Timer method name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Secure");
		/// <summary>
		/// System.Globalization.CultureInfo ends in CultureInfo, the whole of m6888.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.CultureInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataPresent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14087 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Callers");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecurityCallContext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("zh-CN");
		/// <summary>
		/// setTimeFormat is 13 characters, so this value is 37, the same as getTimeFormat.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.setTimeFormat\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventLogEntryType");
		/// <summary>
		/// System.Threading.ThreadExceptionEventHandler and ThreadExceptionEventArgs (m15580) share
		/// the prefix System.Threading.ThreadExceptionEvent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Threading.ThreadExceptionEventHandler");
		/// <summary>
		/// PrefixNoSeparator is 17 characters, so this value is 22 + 1 + 17 = 40.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePatterns.PrefixNoSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15359 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Continue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.IntRanges.contains\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DirectCaller");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseWheelScrollLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16815 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cs-CZ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16755 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fr-BE");
		/// <summary>
		/// SYS_DEFAULT is 11 characters, so this value is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.SYS_DEFAULT\'");
		/// <summary>
		/// temp_Int is a prefix of temp_Int64 and its A and B forms, so StartsWith on it matches
		/// four atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyPositivePatterns");
		/// <summary>
		/// 6153 is the largest four-digit value in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6153);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3668 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsCallerInRole");
		/// <summary>
		/// CLASSES_ROOT is 12 characters, so this value is 33.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.lang.RegKey.CLASSES_ROOT\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.IntRanges.size\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Application");
		/// <summary>
		/// ENGLISH_AUS is 11 characters, so this value is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ENGLISH_AUS\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.TransactionVote");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TicksPerSecond");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreadClass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("af");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DynData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TicksPerMinute");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddRange");
		/// <summary>
		/// RegType_Binary ends with Type_Binary (m1998), so EndsWith on the shorter name matches
		/// both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1888 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNamedProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115013 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuButtonSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6888 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CultureInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_DWord_Little_Endian");
		/// <summary>
		/// 38 characters. The com.ms.wfc form in z110489 is 32 and ends in a lowercase run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10490 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Application.Run\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToShortDateString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5740 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FailureAudit");
		/// <summary>
		/// ToUniversalTime and ToLocalTime (z116247) share the To start and Time ending.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToUniversalTime");
		/// <summary>
		/// 31748 is the one five-digit integer, still within int range, so it binds like the
		/// four-digit values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m13810 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(31748);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3682 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsInTransaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15000 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxWindowTrackSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Combine");
		/// <summary>
		/// Value is a prefix of Values (z11779) and ValueCount (z114445).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("write");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16855 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("fi");
		/// <summary>
		/// Type_Expand_String and RegType_Expand_Sz (m1928) share Expand but end differently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_Expand_String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenWindows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCulture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberDecimalSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Year");
		/// <summary>
		/// SuffixSeparator is 15 characters, so this value is 38.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePatterns.SuffixSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TicksPerDay");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11628 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreFilterMessage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.io.IDataStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16067 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetVersionInfo");
		/// <summary>
		/// Millisecond is contained in TicksPerMillisecond and AddMilliseconds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Millisecond");
		/// <summary>
		/// Type_None is a suffix of RegType_None (m1958).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberGroupSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111871 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3494 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContextId");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalScrollBarWidth");
		/// <summary>
		/// GC and Collect (z12365) are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10710 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataFormats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageLoop");
		/// <summary>
		/// WorkingArea and VirtualScreen (z115417) are bare SystemInformation property names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15430 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WorkingArea");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7418 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Queue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DesktopDirectory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ArrangeStartingPosition");
		/// <summary>
		/// Five dot-separated segments, the most of any unquoted name here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.UnsafeNativeMethods.IOleDataObject");
		/// <summary>
		/// DateTime is a prefix of DateTimeFormat (z111703).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.BinaryReader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m586 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileDrop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetIntArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112067 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayNames");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VirtualScreen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11720 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeLetterWindowsLanguageName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePresent");
		/// <summary>
		/// SuffixNoSeparator is 17 characters, so this value is 40.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberNegativePatterns.SuffixNoSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreeLetterISORegionName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateProperty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10734 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommaSeparatedValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getTimeMarkPosition\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnglishName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallIconSize");
		/// <summary>
		/// System is the first segment of every System.* name here, so a StartsWith test on it
		/// matches dozens of atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		/// <summary>
		/// SeekOrigin is the last segment of System.IO.SeekOrigin (z1591).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeekOrigin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ThreadExceptionDialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MButton");
		/// <summary>
		/// USER_ROOT is 9 characters (value 30) and USERS_ROOT (z11763) is 10 (value 31); neither
		/// is a prefix of the other, because the fifth characters are _ and S.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.lang.RegKey.USER_ROOT\'");
		/// <summary>
		/// GERMAN_AUSTRIAN is 15 characters, so the quoted value is 17.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'GERMAN_AUSTRIAN\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetExtension");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("de-CH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6068 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.io.File");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18077 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Interval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17007 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16997 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("lv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyReleaseMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.InputLanguage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("add_ThreadException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LongDatePattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.util.IIntRangeComparator");
		/// <summary>
		/// Message is the last segment of System.Windows.Forms.Message and appears inside
		/// PreFilterMessage and AddMessageFilter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14054 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_None");
		/// <summary>
		/// Unlike the com.ms.wfc.app DataFormats atom 'com.ms.wfc.app.DataFormats.CF_CSV' (m10732,
		/// 35 characters), this one ends in the spelled-out name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110733 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.DataFormats.CommaSeparatedValue\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Message");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnhancedMetafile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NextElement");
		/// <summary>
		/// The longest of the three SharedProperty names, each of which begins with
		/// System.EnterpriseServices.SharedProperty.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnableCommit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.IntRanges.removeRanges\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolWindowCaptionButtonSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateSubKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16775 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bg");
		/// <summary>
		/// The values from 1025 to 1078 are declared out of order across the rest of the file, and
		/// the run has gaps; 1047 and 1056, for example, have no atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1025);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("be");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dif");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1028);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1029);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OleRequired");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1031);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ICollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1033);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreadException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dib");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Collect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1037);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1038);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1116 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1040);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1041);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1042);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1043);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1044);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbcsEnabled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z13345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1046);
		/// <summary>
		/// Locale here is a bare data format name, and also the last segment of
		/// com.ms.wfc.app.Locale in z112849.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFormats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1049);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1050);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentCall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12569 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1052);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1053);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m96 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1055);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrangeStartingPosition");
		/// <summary>
		/// Invoke ends DynamicInvoke (m1102) and is contained in MethodInvoker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Invoke");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12949 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1058);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1059);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1060);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1061);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.win32.SYSTEMTIME");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1063);
		/// <summary>
		/// 1030 is declared after 1063, so the 1000s values follow no order in the file.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1030);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1032);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12909 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1034);
		/// <summary>
		/// Users is 5 characters, so this value is 26 + 5 + 1 = 32.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'Microsoft.Win32.Registry.Users\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1036);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type_DWord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115117 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MonitorCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("property");
		/// <summary>
		/// 1078 is the largest value in the 1000s run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1078);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12839 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1045);
		/// <summary>
		/// 35 characters; the Forms-based form in z110733 holds the spelled-out CommaSeparatedValue
		/// instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.DataFormats.CF_CSV\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HorizontalScrollBarArrowWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseStream.Position");
		/// <summary>
		/// getDragModifiers is 16 characters, so this value is 36 + 16 + 1 = 53.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.object.dragdrop.DragSession.getDragModifiers\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.object.dragdrop.DragSession.SHIFT\'");
		/// <summary>
		/// The only quoted atom whose text ends in parentheses before the closing apostrophe; it is
		/// 31 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8092 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.util.Timer.getRepeat()\'");
		/// <summary>
		/// PORTUGUESE_BRAZILIAN is 20 characters, so this value is 50.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13970 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.PORTUGUESE_BRAZILIAN\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17953 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Array.Sort\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1057);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4818 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.mtx.SecurityCaller");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1026);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12619 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1027);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15182 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseWheelPresent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CultureTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OEMCodePage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13960 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.NORWEGIAN_NYNORSK\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Expand_Sz");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7056 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nn-NO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12699 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1035);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1069);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115647 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.TimeSpan");
		/// <summary>
		/// GERMAN_SWISS is 12 characters, so this value is 42.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.GERMAN_SWISS\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111087 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1048);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddYears");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12879 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1051);
		/// <summary>
		/// getIntlCurrencySymbol is 21 characters, so this value is 45.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getIntlCurrencySymbol\'");
		/// <summary>
		/// Copy (m2316) is a prefix of CopyInto.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyInto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayOfWeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserName");
		/// <summary>
		/// Transaction is a prefix of TransactionId (z13653) and TransactionVote (m3766).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transaction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1062);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Resourse_List");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Process");
		/// <summary>
		/// CF_WFCOBJECT is 12 characters after the 28-character DataFormats prefix, so this value
		/// is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.DataFormats.CF_WFCOBJECT\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Application.run\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12759 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1039);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13777 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.Win32.Registry");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RightAlignedMenus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14570 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cookies");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsBinary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5129);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15458 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ArrangeDirection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16947 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("is");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10834 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11545 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LocalMachine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1816 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("nl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threading");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetValue");
		/// <summary>
		/// 24 + 1 + 17 = 42 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyPositivePatterns.PrefixNoSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12082 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberGroupSizes");
		/// <summary>
		/// getShortDateOrder is 17 characters, so this value is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getShortDateOrder\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m54 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3724 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetComplete");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("field");
		/// <summary>
		/// ENGLISH_CAN is 11 characters, so this value is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.ENGLISH_CAN\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.DragEventArgs.KeyState\'");
		/// <summary>
		/// 37 characters, the same length as setTimeFormat in m13278, from which it differs in its
		/// first letter inside the quotes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getTimeFormat\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z12929 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1054);
		/// <summary>
		/// LocalMachine is 12 characters, so this value is 26 + 12 + 1 = 39.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'Microsoft.Win32.Registry.LocalMachine\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InsertElements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContextUtil");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PMDesignator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDWord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m11898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VerticalScrollBarArrowHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11059 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delegate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7226 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.SeekOrigin");
		/// <summary>
		/// The method text is kept exactly as written; getEnglishLanguaje is 18 characters, so the
		/// value is 42.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12202 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getEnglishLanguaje\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegKeyEnumString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Standard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12108 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SubKeyCount");
		/// <summary>
		/// MBUTTON is 7 characters, so this value is 44; MButton (m5308) is the bare mixed-case
		/// form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.object.dragdrop.DragSession.MBUTTON\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ca");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TransactionVote");
		/// <summary>
		/// 24 + 1 + 15 = 40 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyPositivePatterns.SuffixSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("th");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Globalization.RegionInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassesRoot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error");
		/// <summary>
		/// USERS_ROOT is 10 characters, so this value is 31.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.lang.RegKey.USERS_ROOT\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSubKey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111971 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyPositivePattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z112109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ANSICodePage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThreadStart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111603 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.IMessageFilter");
		/// <summary>
		/// CHINESE_SIMPLIFIED is 18 characters, so this value is 48.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.SubLanguages.CHINESE_SIMPLIFIED\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DragDropEffects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("remove_Disposed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Month");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopRight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Border3DSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("he");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14094 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HWnd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114883 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("uk");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15756 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddSeconds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BottomLeft");
		/// <summary>
		/// RegType_Sz is the shortest RegType_ name and a prefix of no other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegType_Sz");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DynamicInvoke");
		/// <summary>
		/// getDayLeadingZero is 17 characters, so this value is 41.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getDayLeadingZero\'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Threading.ApartmentState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15970 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hour");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16805 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("hr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ja");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16022 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Second");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14974 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconSpacingSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyDecimalDigits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToLocalTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.lang.Delegate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSounds");
		/// <summary>
		/// getCurrencySymbol is 17 characters, so this value is 41; getIntlCurrencySymbol in m12284
		/// is 45.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111999 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'com.ms.wfc.app.Locale.getCurrencySymbol\'");
		/// <summary>
		/// InstalledWin32Cultures contains Win32 (m1310).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InstalledWin32Cultures");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Riff");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m12000 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencySymbol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateArrayList");
		/// <summary>
		/// en-AU, en-NZ (m7036), en-IE (z16967) and en-ZA (m7156) start with en-, but no bare en
		/// atom exists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16725 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("en-AU");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("en-NZ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.IComparer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z111381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.wfc.ole32.FORMATETC");
		/// <summary>
		/// 24 + 1 + 17 = 42 characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrencyPositivePatterns.SuffixNoSeparator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14218 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentConfig");
		/// <summary>
		/// Win32 is the middle segment of Microsoft.Win32.Registry and Microsoft.Win32.RegistryKey,
		/// and is contained in InstalledWin32Cultures.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Win32");
	}
}
