/*
 * Creates, once, a large set of constant parser atoms and stores each one in its own static member
 * of the partial class xxxxx. Most are StringAtom and IntegerAtom objects, and there is a
 * FloatAtom. All of the work happens in the static constructor. The runtime runs it before any
 * static member of the class is read or any instance is made, so the rest of the class sees these
 * members already filled. The string literals are Java and .NET type and member names, some
 * wrapped in apostrophes, plus key, color, culture, calendar and other words. Each right-hand side
 * is a constructor call on a literal and reads no other member, so no assignment depends on
 * another and their order carries no meaning.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq
{
    using System;
    using System.Collections;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    public partial class xxxxx
    {
        /// <summary>
        /// The runtime calls this constructor at most once per application domain, before the first
        /// instance of xxxxx is created or any static member is referenced. Other threads that
        /// touch the type meanwhile wait until it finishes. C# allows only one static constructor
        /// per class, counting every partial declaration, so more atoms for this class have to go
        /// inside this body rather than into a second static constructor. If any constructor call
        /// here throws, the runtime reports a TypeInitializationException, and every later use of
        /// xxxxx fails the same way, so one failing entry disables the whole class.
        /// </summary>
        static xxxxx()
        {
            // The literal handed to StringAtom begins and ends with an apostrophe, so it is a
            // different string from the same dotted name written without them. Both forms occur
            // many times below, sometimes for the same name: 'System.IO.StreamWriter' goes to
            // z123301 and System.IO.StreamWriter to z120909. An edit must keep the apostrophes
            // exactly where an entry already has them, or the argument becomes another text.
            z145983 = 
                new StringAtom("'java.sql.PreparedStatement.setTimeStamp'");
            // IntegerAtom gets a long literal here, as in every IntegerAtom assignment of this
            // body, because of the L suffix. The small values are scattered rather than grouped,
            // and each integer from 0 to 17 goes to exactly one member: 0 to z1989, 1 here, 2 to
            // z1225, 3 to m47682 and so on up to 17 in m48240. To find the member for a value,
            // search by the literal, not by position.
            m984 = 
                new IntegerAtom(1L);
            z114457 = 
                new StringAtom("'System.Windows.Forms.DataFormats.StringFormat'");
            m47682 = 
                new IntegerAtom(3L);
            z18401 = 
                new IntegerAtom(4L);
            // The fully qualified System.Char.IsDigit and the short IsDigit given to m29794 are
            // separate atoms with different arguments. The same split exists for
            // System.Char.IsLetter in z129851 and IsLetter in z129857. Neither literal is derived
            // from the other, so changing one leaves the other as it was.
            m29882 = 
                new StringAtom("System.Char.IsDigit");
            m48104 = 
                new IntegerAtom(6L);
            z158755 = 
                new StringAtom("NotifyObservers");
            // The whole path, including the lowercase manager segment and both dots, is one
            // literal passed to a single StringAtom, and nothing in this constructor splits it at
            // the dots. Many CalendarManager.manager, TransactionManager.manager and
            // GraphicsManager.manager literals below have the same shape. A few of them also
            // appear wrapped in apostrophes, for example 'TransactionManager.manager.SetNull' in
            // m45854 beside TransactionManager.manager.SetNull in m45864.
            z156419 = 
                new StringAtom("CalendarManager.manager.GetFirstDayOfWeek");
            m47702 = 
                new IntegerAtom(9L);
            m47722 = 
                new IntegerAtom(10L);
            m47712 = 
                new IntegerAtom(11L);
            // Four related texts sit in separate members: 'System.IO.StreamWriter.StreamWriter'
            // here, 'System.IO.StreamWriter' in z123301, the unquoted System.IO.StreamWriter in
            // z120909 and the bare StreamWriter in m23302. Each is its own atom, so rewording one
            // literal changes only that member's argument.
            z125945 = 
                new StringAtom("'System.IO.StreamWriter.StreamWriter'");
            m48250 = 
                new IntegerAtom(13L);
            z119373 = 
                new StringAtom("GetBlueFromPixel");
            z19729 = 
                new StringAtom("'java.awt.MenuItem.paramString'");
            m23028 = 
                new StringAtom("System.IO.FileAccess");
            m34878 = 
                new StringAtom("System.Security.Permissions.UIPermission");
            z132467 = 
                new IntegerAtom(16L);
            m252 = 
                new StringAtom("'java.applet.Applet.isActive'");
            z147643 = 
                new IntegerAtom(14L);
            // The culture names in this body are only passed as strings; no CultureInfo object is
            // built in this constructor. Besides ja-JP here there are, among others, en-US, en-GB,
            // en-CA, fr-FR, fr-CA, de-DE, it-IT, ko-KR, zh-CN and zh-TW. The two-letter forms ja,
            // fr, de, it, ko and en are separate literals from the region-qualified ones, so ja
            // and ja-JP are two different atoms.
            z158459 = 
                new StringAtom("ja-JP");
            m5510 = 
                new IntegerAtom(12L);
            z142619 = 
                new StringAtom("TransactionManager.manager.GetTransactionIsolation");
            m32482 = 
                new IntegerAtom(8L);
            z116743 = 
                new StringAtom("FinalMode");
            m220 = 
                new StringAtom("GetParameterInfo");
            m48240 = 
                new IntegerAtom(17L);
            // This is the only negative literal in the constructor. Like the others it carries the
            // L suffix, so -1L is passed as a long.
            m3852 = 
                new IntegerAtom(-1L);
            // Compare this with the unquoted System.Globalization.CultureInfo in z152401 and the
            // short CultureInfo in m192. The three literals differ by the apostrophes and by the
            // namespace prefix, and each sits in its own member.
            z158503 = 
                new StringAtom("'System.Globalization.CultureInfo'");
            m32018 = 
                new StringAtom("System.ArgumentException");
            m4064 = 
                new StringAtom("System.Single");
            z1225 = 
                new IntegerAtom(2L);
            m1968 = 
                new StringAtom("Green");
            // PercentSymbol is one of several literals spelled as property names of
            // System.Globalization.NumberFormatInfo, whose full name is passed to z148555. The
            // others include PerMilleSymbol (m48704), NaNSymbol (m48666), PositiveInfinitySymbol
            // (m48640), NegativeSign (z148653), NumberGroupSeparator (z148627) and
            // NumberDecimalSeparator (m48602). Their casing must match exactly for the text to
            // equal those names.
            z148691 = 
                new StringAtom("PercentSymbol");
            z139669 = 
                new StringAtom("Negate");
            m30076 = 
                new IntegerAtom(36L);
            m17084 = 
                new StringAtom("Multiply");
            z1989 = 
                new IntegerAtom(0L);
            m6772 = 
                new StringAtom("DrawPath");
            z155939 = 
                new StringAtom("Get");
            m46636 = 
                new StringAtom("OriginalString");
            // This quoted form differs from System.IO.StreamWriter in z120909 only by the two
            // apostrophes. Under ordinal comparison, 'System.IO.StreamWriter' and
            // System.IO.StreamWriter are different strings, so the two atoms never hold equal
            // arguments.
            z123301 = 
                new StringAtom("'System.IO.StreamWriter'");
            m37302 = 
                new StringAtom("ThreadClass");
            z148055 = 
                new IntegerAtom(15L);
            z148169 = 
                new IntegerAtom(7L);
            z158427 = 
                new StringAtom("'System.Globalization.CultureInfo.GetHashCode'");
            // The temp_ literals in this body keep the case of whatever follows the prefix.
            // temp_file_dialog, temp_frame and temp_calendar are lowercase after it, while
            // temp_Form, temp_Rectangle and temp_Int64 are capitalized. temp_Container in m3848
            // and temp_container in z14139 differ only in that one letter and are two distinct
            // literals.
            z15305 = 
                new StringAtom("temp_file_dialog");
            z148027 = 
                new IntegerAtom(5L);
            // This fully qualified name and the property-name literals listed at PercentSymbol
            // above are independent atoms. Nothing here combines them into dotted paths such as
            // System.Globalization.NumberFormatInfo.NaNSymbol.
            z148555 = 
                new StringAtom("System.Globalization.NumberFormatInfo");
            z130437 = 
                new StringAtom("System.Reflection.BindingFlags.DeclaredOnly");
            m17104 = 
                new StringAtom("IMENonconvert");
            z14901 = 
                new StringAtom("SizableToolWindow");
            m46164 = 
                new StringAtom("'java.sql.ResultSetMetaData.getPrecision'");
            m19476 = 
                new StringAtom("GetARGBFromPixel");
            m17638 = 
                new StringAtom("Clicks");
            z14421 = 
                new StringAtom("preferredSize");
            // The leading dot is part of the literal, so .DigitalSignature.Verification is not the
            // same text as DigitalSignature.Verification. Several literals below start with a dot
            // the same way, such as .CreateGraphicsPath in m10224, .AddPointToGraphicsPath in
            // z110121 and .DigitalSignature.Signing in m41454. Some also have an undotted twin,
            // for example CreateGraphicsPath in z16773.
            m41472 = 
                new StringAtom(".DigitalSignature.Verification");
            m55876 = 
                new IntegerAtom(64L);
            m27110 = 
                new StringAtom("java.io.Writer");
            m14604 = 
                new StringAtom("'System.Windows.Forms.IDataObject.GetFormats'");
            z116533 = 
                new StringAtom("F12");
            m2090 = 
                new StringAtom("Yellow");
            z116513 = 
                new StringAtom("F10");
            z116523 = 
                new StringAtom("F11");
            z116573 = 
                new StringAtom("F16");
            z116583 = 
                new StringAtom("F17");
            z116553 = 
                new StringAtom("F14");
            // PM here and AM in m56090 are separate two-letter literals. AM_PM in m56102 and
            // .CalendarManager.AM_PM in z156101 are further texts of their own, the last with a
            // leading dot.
            m56798 = 
                new StringAtom("PM");
            z134317 = 
                new StringAtom("GetCurrentProcess");
            z116593 = 
                new StringAtom("F18");
            z116603 = 
                new StringAtom("F19");
            z14775 = 
                new StringAtom("'System.Windows.Forms.Cursors.SizeNWSE'");
            // Four distinct strings go to four members: the quoted 'DocumentBase' here, the bare
            // DocumentBase in z1153, the lowercase-initial getDocumentBase in m156 and
            // 'java.applet.Applet.getDocumentBase' in z1151.
            m152 = 
                new StringAtom("'DocumentBase'");
            m43332 = 
                new StringAtom("MaxBinaryLiteralLength");
            // The parameter list is part of the literal and is written with no space after the
            // comma. 'System.Data.OleDb.OleDbCommand.OleDbCommand(string, OleDbConnection)' in
            // m42700 does have a space after its comma. Under ordinal comparison (int,int) and
            // (int, int) are different strings, so the spacing inside these literals is
            // significant.
            z142547 = 
                new StringAtom("'java.sql.Connection.createStatement(int,int)'");
            m57608 = 
                new StringAtom("IsLeapYear");
            z19585 = 
                new StringAtom("None");
            m34230 = 
                new StringAtom("Start");
            z110373 = 
                new StringAtom("java.awt.Rectangle");
            m2546 = 
                new StringAtom("ForeColor");
            m5340 = 
                new StringAtom("'System.Windows.Forms.FileDialog.FileName'");
            z134879 = 
                new StringAtom("UIPermissionClipboard");
            m40900 = 
                new StringAtom("MessageDigestSupport");
            z137667 = 
                new IntegerAtom(100L);
            z130143 = 
                new StringAtom("OtherLetter");
            z17129 = 
                new StringAtom("GraphicsManager.manager.SetFont");
            m7220 = 
                new StringAtom("System.SystemException");
            z18481 = 
                new StringAtom("TopIndex");
            m30036 = 
                new StringAtom("LetterNumber");
            m2044 = 
                new StringAtom("Red");
            z156089 = 
                new StringAtom("CalendarManager");
            m3660 = 
                new StringAtom("'java.awt.Component.setLocation'");
            m1346 = 
                new StringAtom("Items");
            z137067 = 
                new StringAtom("GetEnvironmentVariable");
            m37824 = 
                new StringAtom("'java.lang.ThreadDeath'");
            z16291 = 
                new StringAtom("'java.awt.Frame.SE_RESIZE_CURSOR'");
            // isEmpty here and IsEmpty in m10550 differ only in the case of the first letter, and
            // so do start in m350 and Start in m34230. Each pair gives two different strings under
            // ordinal comparison, held by two different members.
            m57818 = 
                new StringAtom("isEmpty");
            // This literal has no parentheses, while 'java.awt.event.KeyEvent.getKeyChar()' in
            // z115579 and 'java.awt.event.KeyEvent.toString()' in m15738 include () inside the
            // apostrophes. Adding or dropping the parentheses gives a different string.
            z115613 = 
                new StringAtom("'java.awt.event.KeyEvent.getKeyCode'");
            m7442 = 
                new StringAtom("temp_Rectangle");
            // MAX_VALUE here and MIN_VALUE in m31208 are upper case with an underscore. MaxValue
            // in z129443 and MinValue in z129453 are separate Pascal-case literals, so the two
            // spellings are never the same atom.
            m31198 = 
                new StringAtom("MAX_VALUE");
            z120561 = 
                new StringAtom("BufferedStreamManager.manager.MarkPosition");
            z118869 = 
                new StringAtom("ImageSupport.FilterImage");
            z16829 = 
                new StringAtom("'System.Drawing.Graphics.DrawRectangle'");
            z12565 = 
                new StringAtom("System.Drawing.Graphics");
            z1169 = 
                new StringAtom("getImage");
            z118787 = 
                new StringAtom("getGreenMask");
            m11902 = 
                new StringAtom("ControlLightLight");
            m8428 = 
                new StringAtom("temp_int_array");
            z118817 = 
                new StringAtom("getRedMask");
            z143589 = 
                new StringAtom("'java.sql.DatabaseMetaData.getMaxUserNameLength'");
            // Xor is one of the bare bitwise words And (m55832), Or (z155983), Xor and Not
            // (m55856). The quoted 'System.Collections.BitArray.And', 'Or', 'Xor', 'Equals' and
            // 'Length' literals are held separately, in m55828, m55982, m56036, m55924 and m55966.
            z156037 = 
                new StringAtom("Xor");
            z114829 = 
                new StringAtom("System.Windows.Forms.ScrollEventType");
            z129161 = 
                new StringAtom("Boolean");
            z157287 = 
                new StringAtom("'System.Collections.IEnumerator.Current'");
            m33746 = 
                new StringAtom("System.FormatException");
            m40032 = 
                new StringAtom("DivisionAndRemainder");
            m31830 = 
                new StringAtom("Epsilon");
            m6632 = 
                new StringAtom("DrawString");
            z143261 = 
                new StringAtom(".OleDbSchema.GetForeingKeys");
            z16683 = 
                new StringAtom("DrawImage");
            m6090 = 
                new StringAtom("LOGM");
            m48330 = 
                new StringAtom("GetDesignators");
            // The trailing space belongs to the literal, so its length is 15 characters, not 14.
            // m29088 likewise begins with a space before IndexOutOfRangeException. Trimming either
            // literal changes its text.
            m29090 = 
                new StringAtom("Index of bound ");
            m14924 = 
                new StringAtom("SmallDecrement");
            // Each quoted Cursors literal has a bare counterpart in another member.
            // 'System.Windows.Forms.Cursors.SizeNS' here pairs with SizeNS in m4752, and the same
            // holds for SizeWE (z14673), SizeAll, SizeNESW, SizeNWSE, Hand, Cross, IBeam, Default
            // and WaitCursor. The two forms are separate literals.
            z14751 = 
                new StringAtom("'System.Windows.Forms.Cursors.SizeNS'");
            z124003 = 
                new StringAtom("'System.IO.StreamReader.Read'");
            z132985 = 
                new StringAtom("System.Math");
            z13721 = 
                new StringAtom("'java.awt.Component.setVisible'");
            z115579 = 
                new StringAtom("'java.awt.event.KeyEvent.getKeyChar()'");
            m47892 = 
                new StringAtom("GetDateTimeFormatInstance");
            // Normal here, Highest in m37548 and Lowest in m37558 are bare words.
            // System.Threading.ThreadPriority (m37434) and ThreadPriority without the namespace
            // (z137547) are separate literals again, so no member holds a combined path.
            m37568 = 
                new StringAtom("Normal");
            z142877 = 
                new StringAtom("'java.sql.Connection.TRANSACTION_SERIALIZABLE'");
            z136053 = 
                new StringAtom("ToCharArray");
            m41452 = 
                new StringAtom("'java.security.Signature.engineInitSign'");
            z129469 = 
                new StringAtom("ToByte");
            m6756 = 
                new StringAtom("DrawEllipse");
            m46046 = 
                new StringAtom("BaseCatalogName");
            z120775 = 
                new StringAtom("UTF7");
            m24706 = 
                new StringAtom("Deserialize");
            // AbbreviatedMonthNames is spelled as a property of
            // System.Globalization.DateTimeFormatInfo, whose full name goes to z147633. MonthNames
            // (m48368), DayNames (z148407) and AbbreviatedDayNames (m48394) follow the same exact
            // casing, each in its own member.
            z148381 = 
                new StringAtom("AbbreviatedMonthNames");
            m7540 = 
                new StringAtom("System.Windows.Forms.Label");
            z129753 = 
                new StringAtom("GetUnicodeCategory");
            m4774 = 
                new StringAtom("'java.awt.Cursor.NW_RESIZE_CURSOR'");
            m10134 = 
                new StringAtom("GetBounds");
            m2080 = 
                new StringAtom("White");
            z129443 = 
                new StringAtom("MaxValue");
            m4630 = 
                new StringAtom("'java.awt.Cursor.CROSSHAIR_CURSOR'");
            z128773 = 
                new StringAtom("InnerException");
            z16383 = 
                new StringAtom("'java.awt.Frame.SW_RESIZE_CURSOR'");
            m23136 = 
                new StringAtom("FileNotFoundException");
            z12823 = 
                new StringAtom("CanFocus");
            z143195 = 
                new StringAtom("'java.sql.DatabaseMetaData.getDefaultTransactionIsolation'");
            z158279 = 
                new StringAtom("'java.util.Locale.getDisplayLanguage'");
            z114745 = 
                new StringAtom("System.Windows.Forms.Keys");
            m12182 = 
                new StringAtom("'java.awt.SystemColor.SCROLLBAR'");
            z125885 = 
                new StringAtom("sbyte");
            m4370 = 
                new StringAtom("OnPaint");
            z142659 = 
                new StringAtom("System.Data.ConnectionState.Closed");
            m12082 = 
                new StringAtom("Info");
            m5842 = 
                new StringAtom("'java.awt.FontMetrics.getAscent'");
            z146293 = 
                new StringAtom("IsReadOnly");
            m38204 = 
                new StringAtom("GetValue");
            z140495 = 
                new StringAtom("DigestInputSupport");
            // In a regular C# string literal each \\ stands for one backslash, so this argument is
            // two backslash characters, length 2. The verbatim form of the same value is @"\\".
            // Pasting the escaped form into a verbatim literal would double the count to four.
            z122697 = 
                new StringAtom("\\\\");
            m5006 = 
                new StringAtom("Modal");
            // Many color names exist both inside a quoted System.Drawing.SystemColors or
            // java.awt.SystemColor literal and as a bare word. ActiveBorder here has the bare
            // ActiveBorder in m11806; ControlText in m11926 and WindowText in m12144 are other
            // bare examples. Each form is its own atom, so editing one does not touch the other.
            z111805 = 
                new StringAtom("'System.Drawing.SystemColors.ActiveBorder'");
            z137495 = 
                new StringAtom("IsBackground");
            z137887 = 
                new StringAtom("'java.lang.Throwable.getMessage'");
            z111857 = 
                new StringAtom("Control");
            m18412 = 
                new StringAtom("ColorSupport.GetRedFromColor");
            z15495 = 
                new StringAtom("FontStyle");
            z138639 = 
                new StringAtom("System.Reflection.ParameterInfo");
            z128987 = 
                new StringAtom("System.Array");
            z156559 = 
                new StringAtom("CalendarManager.manager.GetDateTime");
            // HOUR_OF_DAY shares the CalendarManager. prefix with HOUR (m56612), MINUTE (m56752),
            // SECOND (z156857), MILLISECOND (m56742), YEAR (m57092), MONTH (m56772), DATE (m56236)
            // and DAY_OF_MONTH (m56246). DAY_OF_WEEK in m56256 has no prefix, and AM_PM appears
            // with a leading dot in z156101, so the prefix is part of each literal rather than
            // something the constructor adds.
            m56622 = 
                new StringAtom("CalendarManager.HOUR_OF_DAY");
            m22930 = 
                new StringAtom("MoveTo");
            z143139 = 
                new StringAtom("GetConnection");
            z133965 = 
                new StringAtom("ExitCode");
            z11743 = 
                new IntegerAtom(255L);
            m2438 = 
                new StringAtom("BackColor");
            z141961 = 
                new StringAtom("ExportParameters");
            m37222 = 
                new StringAtom("SetError");
            z18429 = 
                new StringAtom("SelectedIndices");
            m2014 = 
                new StringAtom("Magenta");
            m37434 = 
                new StringAtom("System.Threading.ThreadPriority");
            m254 = 
                new StringAtom("isActive");
            z137701 = 
                new StringAtom("Abort");
            z123709 = 
                new StringAtom("type");
            m9904 = 
                new StringAtom("'java.awt.MenuShortcut.toString'");
            m24296 = 
                new StringAtom("'java.io.LineNumberReader.read'");
            m16812 = 
                new StringAtom("Help");
            // HOUR takes several distinct texts: CalendarManager.HOUR here,
            // 'SupportClass.CalendarManager.HOUR' in m56610 and CalendarManager.HOUR_OF_DAY in
            // m56622. Each is a separate literal, so changing the prefix on one leaves the others
            // alone.
            m56612 = 
                new StringAtom("CalendarManager.HOUR");
            z12695 = 
                new StringAtom("System.Drawing.Size");
            m40226 = 
                new StringAtom("'java.math.BigInteger.modPow'");
            // Enter and the other key words in this body, such as Escape, Tab, Space, Back, Home,
            // End, PageUp and PageDown, are spelled as System.Windows.Forms.Keys member names.
            // That includes the Keys casing of Oemcomma (m16146) and Oemplus (m17314), which are
            // lowercase after Oem, unlike OemPeriod (m17304). Changing the casing gives a
            // different string.
            z116445 = 
                new StringAtom("Enter");
            z122871 = 
                new StringAtom("GetFileSystemEntries");
            m31354 = new StringAtom("java.lang.Throwable");
            z115269 = new StringAtom("Middle");
            // The doubled backslash is an escaped backslash, so the argument is the two characters
            // backslash and a. It is not the single alert character that "\a" would produce.
            z113297 = new StringAtom("\\a");
            m30506 = new StringAtom("'java.lang.Class.getDeclaredMethod'");
            z120675 = new StringAtom("SeekOrigin");
            m22908 = new StringAtom("Path");
            z135413 = new StringAtom("StackOverflowException");
            z120673 = new StringAtom("temp_Int64");
            z127497 = new StringAtom("'java.io.PushbackReader.read'");
            // Method here, method in m1824 and 'method' in m14742 are three distinct literals that
            // differ by case and by the apostrophes.
            m150 = new StringAtom("Method");
            z14881 = new StringAtom("java.awt.Dialog");
            m6492 = new StringAtom("'java.awt.Graphics.create'");
            m57370 = new StringAtom("ADEra");
            m10208 = new StringAtom("PointCount");
            // The unquoted System.IO.StreamReader here is distinct from the quoted
            // 'System.IO.StreamReader' in m23986. It is also distinct from the member-qualified
            // 'System.IO.StreamReader.Read' in z124003 and 'System.IO.StreamReader.ReadLine' in
            // m24318, so four members carry four texts.
            m20758 = new StringAtom("System.IO.StreamReader");
            m5886 = new StringAtom("'java.awt.FontMetrics.getHeight'");
            m37750 = new StringAtom("java.lang.Runnable");
            z116087 = new StringAtom("CapsLock");
            m10604 = new StringAtom("java.awt.Dimension");
            z147775 = new StringAtom("java.text.FieldPosition");
            m6012 = new StringAtom("Form");
            z131347 = new StringAtom("'java.lang.ExceptionInInitializerError'");
            m11794 = new StringAtom("ActiveCaption");
            m2034 = new StringAtom("Pink");
            // The quoted BitArray member literals keep the 'System.Collections.BitArray.' prefix
            // inside the apostrophes. The bare type name System.Collections.BitArray goes to
            // z155807, and the bare words And and Or to m55832 and z155983.
            m55828 = new StringAtom("'System.Collections.BitArray.And'");
            z146409 = new StringAtom("StringIterator");
            m31060 = new StringAtom("ToInt64");
            z157727 = new StringAtom("ContainsValue");
            z11945 = new StringAtom("'java.awt.Color.getRGB'");
            m37250 = new StringAtom("SetOut");
            m55982 = new StringAtom("'System.Collections.BitArray.Or'");
            m27520 = new StringAtom("IsReady");
            m56882 = new StringAtom("CalendarManager.manager.Set");
            z134511 = new StringAtom("NetworkAccess");
            m31706 = new StringAtom("'java.lang.Float.floatToRawIntBits'");
            z130183 = new StringAtom("ParagraphSeparator");
            m4726 = new StringAtom("'java.awt.Cursor.HAND_CURSOR'");
            z135677 = new StringAtom("IndexOf");
            z133897 = new StringAtom("System.Threading.Monitor.Wait");
            m11924 = new StringAtom("'java.awt.SystemColor.CONTROL_TEXT'");
            z116037 = new StringAtom("Back");
            z113813 = new StringAtom("PrimaryScreen");
            m19330 = new StringAtom("IndexedColorArray");
            m58258 = new StringAtom("DisplayName");
            m48394 = new StringAtom("AbbreviatedDayNames");
            m2588 = new StringAtom("Location");
            z135637 = new StringAtom("GetCharsFromString");
            z17563 = new StringAtom("'java.awt.Label.CENTER'");
            // MILLISECOND completes the CalendarManager. set described at HOUR_OF_DAY above. Each
            // of those literals is passed whole, with its prefix, to its own StringAtom.
            m56742 = new StringAtom("CalendarManager.MILLISECOND");
            m12678 = new StringAtom("WordWrap");
            z133461 = new StringAtom("Pow");
            z146471 = new StringAtom("BeginIndex");
            m6440 = new StringAtom("SolidBrush");
            z14819 = new StringAtom("'java.awt.Cursor.SW_RESIZE_CURSOR'");
            m40974 = new StringAtom("Update");
            z158099 = new StringAtom("en-CA");
            z145191 = new StringAtom("ToLocalTime");
            z110311 = new StringAtom("'System.Windows.Forms.ContextMenu.Show'");
            // Monday is one of the seven English day names, each held by its own member and
            // scattered through the body: Tuesday (m57048), Wednesday (m57066), Thursday
            // (z157013), Friday (m56350), Saturday (z156847) and Sunday (z157003).
            // System.DayOfWeek (m56922) and the bare DayOfWeek (z156349) are separate literals.
            m56762 = new StringAtom("Monday");
            m31638 = new StringAtom("'java.lang.Float.doubleValue'");
            m23108 = new StringAtom("temp_FileStream");
            z143825 = new StringAtom("ProviderTypes");
            m33184 = new StringAtom("Floor");
            z137377 = new StringAtom("System.Enviroment");
            m35364 = new StringAtom("System.IFormatProvider");
            z111981 = new StringAtom("'java.awt.SystemColor.DESKTOP'");
            z11663 = new StringAtom("Drawing");
            z112309 = new StringAtom("'System.Drawing.SystemColors.WindowFrame'");
            m192 = new StringAtom("CultureInfo");
            m27144 = new StringAtom("AutoFlush");
            z138007 = new StringAtom("'java.lang.VerifyError'");
            m50154 = new StringAtom("java.text.CharacterIterator");
            z146117 = new StringAtom("'java.sql.ResultSetMetaData.getColumnName'");
            z16495 = new StringAtom("SupportClass");
            z13467 = new StringAtom("Refresh");
            z130441 = new StringAtom("System.Reflection.BindingFlags");
            // System.DateTime.Now here and 'System.DateTime.Now' in m37012 differ only by the
            // apostrophes, so they are two atoms with unequal arguments.
            m37014 = new StringAtom("System.DateTime.Now");
            m15636 = new StringAtom("'java.awt.event.KeyEvent.getKeyModifiersText'");
            // The unquoted TransactionManager.manager.SetNull here has a quoted twin,
            // 'TransactionManager.manager.SetNull', in m45854. The SetValue pair works the same
            // way, with the quoted form in m45782 and the unquoted one in z145643.
            m45864 = new StringAtom("TransactionManager.manager.SetNull");
            z14831 = new StringAtom("IBeam");
            z120899 = new StringAtom("temp_StreamReader");
            m42658 = new StringAtom("State");
            z122639 = new StringAtom("System.IO.File.Exists");
            z130537 = new StringAtom("DeclaringType");
            z12521 = new StringAtom("System.Drawing.Font");
            m14108 = new StringAtom("SendToBack");
            z110355 = new StringAtom("java.awt.Point");
            z14661 = new StringAtom("Default");
            z132129 = new StringAtom("'java.lang.InstantitationError'");
            // value here and Value in z110987 differ only in the case of the first letter, so they
            // are different strings under ordinal comparison and live in different members.
            z18769 = new StringAtom("value");
            z143763 = new StringAtom("GetTablePrivileges");
            z158567 = new StringAtom("zh-CHT");
            m39778 = new StringAtom("Sign");
            z130153 = new StringAtom("OtherNumber");
            m30476 = new StringAtom("GetField");
            m46148 = new StringAtom("'java.sql.ResultSetMetaData.getColumnTypeName'");
            m37376 = new StringAtom("System.Console.Out");
            m5860 = new StringAtom("GetDescent");
            m22644 = new StringAtom("System.IO.Directory.Delete");
            m12638 = new StringAtom("'java.awt.TextArea.SCROLLBARS_VERTICAL_ONLY'");
            m49464 = new StringAtom("FormatLong");
            // The apostrophes wrap the entire TransactionManager path, unlike the unquoted
            // TransactionManager.manager.SetValue given to z145643. Keep the quoting as it is when
            // editing either entry, because the two are meant to be distinct texts in distinct
            // members.
            m45782 = new StringAtom("'TransactionManager.manager.SetValue'");
            m6404 = new StringAtom("'java.awt.Frame.W_RESIZE_CURSOR'");
            z127971 = new StringAtom("RandomAccessFileSupport.WriteBytes");
            m3698 = new StringAtom("'System.Windows.Forms.Control.Size'");
            m37012 = new StringAtom("'System.DateTime.Now'");
            z112183 = new StringAtom("'System.Drawing.SystemColors.Scrollbar'");
            z141575 = new StringAtom("DigitalSignature.GetInstance");
            m29268 = new StringAtom("'java.lang.Boolean.valueOf'");
            m48640 = new StringAtom("PositiveInfinitySymbol");
            z146195 = new StringAtom("BaseSchemaName");
            m34052 = new StringAtom("Run");
            z130133 = new StringAtom("NonSpacingMark");
            m39100 = new StringAtom("System.Reflection.MemberInfo");
            z16345 = new StringAtom("Sizable");
            z130397 = new StringAtom("GetConstructor");
            m13812 = new StringAtom("Screen");
            m20492 = new StringAtom("Position");
            z140859 = new StringAtom("Private");
            z158019 = new StringAtom("'java.util.ListIterator.next'");
            z146543 = new StringAtom("Previous");
            m38432 = new StringAtom("SetValue");
            m43346 = new StringAtom("'java.sql.DatabaseMetaData.getMaxCatalogNameLength'");
            z145281 = new StringAtom("AddTicks");
            z14763 = new StringAtom("'System.Windows.Forms.Cursors.SizeNESW'");
            z134027 = new StringAtom("'java.lang.Process.waitFor'");
            m34624 = new StringAtom("System.Security.Permissions.FileIOPermission");
            m6888 = new StringAtom("'System.Drawing.Graphics.FillRectangle'");
            m952 = new StringAtom("Container");
            z123025 = new StringAtom("FileStream");
            // FontStyle names come in several forms: fully qualified here and for Bold (z15643)
            // and Italic (m5656); quoted, as 'System.Drawing.FontStyle.Regular' in z15705; and
            // bare, as Regular (m5706), Bold (m5496) and Italic (z15681). The type name also
            // appears as System.Drawing.FontStyle (z15535) and FontStyle (z15495).
            z15669 = new StringAtom("System.Drawing.FontStyle.Regular");
            m12628 = new StringAtom("'java.awt.TextArea.SCROLLBARS_NONE'");
            m18818 = new StringAtom("ColorSupport.GetRedMask");
            m47842 = new StringAtom("FormatDateTime");
            z112681 = new StringAtom("Multiline");
            z117479 = new StringAtom("Space");
            m56558 = new StringAtom("'java.util.Calendar.getTime'");
            m7562 = new StringAtom("property");
            z17579 = new StringAtom("TextAlign");
            m41540 = new StringAtom("Verify");
            z146279 = new StringAtom("AllowDBNull");
            z158257 = new StringAtom("'java.util.Locale.getDisplayCountry'");
            z16813 = new StringAtom("DrawRectangle");
            m6102 = new StringAtom("java.awt.GraphicsConfiguration");
            z157863 = new StringAtom("put");
            m46772 = new StringAtom("CultureTypes");
            m15912 = new StringAtom("IMEAceept");
            m8856 = new StringAtom("MenuItems");
            m7866 = new StringAtom("java.awt.AWTEvent");
            z128015 = new StringAtom("System.Double");
            z16393 = new StringAtom("'java.awt.Frame.TEXT_CURSOR'");
            z16165 = new StringAtom("System.Windows.Forms.MainMenu");
            z119757 = new StringAtom("CapturePixels");
            m3502 = new StringAtom("Focus");
            m10790 = new StringAtom("Union");
            z110863 = new StringAtom("Event");
            z132231 = new StringAtom("'System.Int32.Parse'");
            z14861 = new StringAtom("System.Windows.Forms.Form");
            z15643 = new StringAtom("System.Drawing.FontStyle.Bold");
            z122909 = new StringAtom("PathSeparator");
            m9874 = new IntegerAtom(196608L);
            z14647 = new StringAtom("'System.Windows.Forms.Cursor'");
            z15535 = new StringAtom("System.Drawing.FontStyle");
            z17009 = new StringAtom("ClipBounds");
            z148407 = new StringAtom("DayNames");
            m12102 = new StringAtom("'System.Drawing.SystemColors.InfoText'");
            z15201 = new StringAtom("Width");
            z143823 = new StringAtom("'java.sql.DatabaseMetaData.getTypeInfo'");
            // Lowercase C# keyword literals such as int here, char (m15590), bool (z146225), void
            // (z158671), string (m46044) and sbyte (z125885) are separate from their Pascal-case
            // or namespace-qualified counterparts. Examples of those are Char (m29572),
            // System.Void (z151) and System.String (z193).
            z115615 = new StringAtom("int");
            z11071 = new StringAtom("Add");
            z116027 = new StringAtom("OemBackslash");
            m5618 = new StringAtom("Style");
            z134539 = new StringAtom("Permissions");
            m5306 = new StringAtom("Title");
            z130729 = new StringAtom("IsAssignableFrom");
            z158203 = new StringAtom("de-DE");
            z134507 = new StringAtom("temp_SocketPermission");
            z19247 = new StringAtom("'System.Windows.Forms.MainMenu.MenuItems.Remove'");
            z112103 = new StringAtom("InfoText");
            z142733 = new StringAtom("TransactionManager.manager.PrepareStatement");
            z11399 = new StringAtom("System.Windows.Forms.ComboBoxStyle");
            z114427 = new StringAtom("'java.awt.datatransfer.DataFlavor.stringFlavor'");
            z116375 = new StringAtom("Decimal");
            z157745 = new StringAtom("EntrySet");
            z130953 = new StringAtom("System.IComparable");
            m27342 = new StringAtom("MarkSupported");
            m43778 = new StringAtom("'java.sql.DatabaseMetaData.getTables'");
            z16159 = new StringAtom("Menu");
            z12275 = new StringAtom("Contains");
            m7180 = new StringAtom("Transform");
            // DecimalDigitNumber is one of many literals spelled exactly as members of
            // System.Globalization.UnicodeCategory, among them UppercaseLetter, LowercaseLetter,
            // SpaceSeparator and OtherNotAssigned. The enum's own name appears bare as
            // UnicodeCategory in m29582 and fully qualified in m29756.
            m29650 = new StringAtom("DecimalDigitNumber");
            z112275 = new StringAtom("'java.awt.SystemColor.toString'");
            m10550 = new StringAtom("IsEmpty");
            m11982 = new StringAtom("'System.Drawing.SystemColors.Desktop'");
            z138149 = new StringAtom("System.NotSupportedException");
            m39316 = new StringAtom("'java.lang.reflect.UndeclaredThrowableException'");
            m3572 = new StringAtom("'System.Windows.Forms.Control.Bounds'");
            z129231 = new StringAtom("'java.lang.Boolean.toString'");
            z114743 = new StringAtom("'java.awt.event.ActionEvent.getModifiers'");
            // GetAutoCommit here and SetAutoCommit in m42792 share the TransactionManager.manager.
            // prefix within their literals. Each is a single string, not a prefix joined to a
            // method name at run time in this constructor.
            m42572 = new StringAtom("TransactionManager.manager.GetAutoCommit");
            z1931 = new StringAtom("Checked");
            m1740 = new StringAtom("'java.awt.Color.Color'");
            z133607 = new StringAtom("DegressToRadians");
            z112469 = new StringAtom("'java.awt.TextArea.getScrollbarVisibility'");
            z133491 = new StringAtom("Round");
            m27308 = new StringAtom("BackInputStream");
            z134877 = new StringAtom("temp_UIPermission");
            m23302 = new StringAtom("StreamWriter");
            m34028 = new StringAtom("WaitForExit");
            z120491 = new StringAtom("Length");
            m26768 = new StringAtom("'java.io.PrintWriter.close'");
            z132093 = new StringAtom("'java.lang.IncompatibleClassChangeError'");
            z131249 = new StringAtom("PositiveInfinity");
            m6438 = new StringAtom("FillRegion");
            z137907 = new StringAtom("WriteStackTrace");
            z143179 = new StringAtom("'java.sql.DatabaseMetaData.getDatabaseProductVersion'");
            m26282 = new StringAtom("'java.io.PipedReader.read'");
            m32668 = new StringAtom("'System.Int64.parse'");
            m14742 = new StringAtom("'method'");
            z123973 = new StringAtom("EncodingName");
            m48704 = new StringAtom("PerMilleSymbol");
            z158671 = new StringAtom("void");
            m12518 = new StringAtom("'java.awt.TextArea.minimumSize'");
            z113669 = new StringAtom("GetInstalledFonts");
            z158173 = new StringAtom("fr-FR");
            z121729 = new StringAtom("System.IO.BinaryReader");
            z14829 = new StringAtom("'java.awt.Cursor.TEXT_CURSOR'");
            z14139 = new StringAtom("temp_container");
            // The leading dot makes this a different string from CalendarManager.AM_PM and from
            // the bare AM_PM in m56102.
            z156101 = new StringAtom(".CalendarManager.AM_PM");
            z11805 = new StringAtom("Equals");
            z14191 = new StringAtom("getMaximunSize");
            z18341 = new StringAtom("temp_ListBox");
            z16093 = new StringAtom("BEHAVE");
            z158667 = new StringAtom("AddObserver");
            m10118 = new StringAtom("'java.awt.Polygon.addPoint'");
            m30926 = new StringAtom("System.ICloneable");
            z117441 = new StringAtom("OemSemicolon");
            m10348 = 
                new StringAtom("RectangleSupport.AddXYToRectangle");
            m46814 = new StringAtom("CompareInfo");
            z129107 = 
                new StringAtom("System.ArrayTypeMismatchException");
            m4738 = new StringAtom("'java.awt.Cursor.MOVE_CURSOR'");
            m6242 = new StringAtom("'java.awt.Frame.NW_RESIZE_CURSOR'");
            m41290 = new StringAtom("SecureRandomSupport.GetSeed");
            m12142 = new StringAtom("'java.awt.SystemColor.MENU_TEXT'");
            z15887 = new StringAtom("GetHeight");
            z120831 = new StringAtom("Read");
            z16535 = new StringAtom("RaisedInner");
            z1845 = new StringAtom("System.Windows.Forms.CheckBox");
            z143263 = new StringAtom("GetForeignKeys");
            z157271 = new StringAtom("'System.Collections.IEnumerator.MoveNext'");
            m12680 = new StringAtom("System.Windows.Forms.ScrollBars");
            z134623 = new StringAtom("temp_FileIOPermission");
            z18299 = new StringAtom("SetSelected");
            m6394 = new StringAtom("'System.Windows.Forms.Cursors.IBeam'");
            m56922 = new StringAtom("System.DayOfWeek");
            z156363 = new StringAtom("'java.util.Calendar.get'");
            m20654 = new StringAtom("BufferedStreamManager.manager.ResetMark");
            z131707 = new StringAtom("'System.Convert.ToInt32'");
            z112101 = new StringAtom("'java.awt.SystemColor.INFO_TEXT'");
            z130113 = new StringAtom("ModifierLetter");
            // F1 is one of the function-key names F1 to F24, and each of the 24 has its own
            // literal. They are spread through the body in no numeric order: F10, F11 and F12 come
            // near the start, while F13 and F20 to F24 come much later. F alone, in z116493, is
            // another separate literal.
            z116503 = new StringAtom("F1");
            z110537 = new StringAtom("IntersectsWith");
            m16146 = new StringAtom("Oemcomma");
            m5704 = new StringAtom("'java.awt.Font.Plain'");
            z146181 = new StringAtom("NumericScale");
            z119403 = new StringAtom("GetGreenFromPixel");
            z156455 = new StringAtom("java.util.Locale");
            z14739 = new StringAtom("'System.Windows.Forms.Cursors.SizeAll'");
            m38636 = new StringAtom("GetParameters");
            m3848 = new StringAtom("temp_Container");
            m22978 = new StringAtom("System.IO.FileStream");
            m21330 = new StringAtom("tmpByte");
            z140507 = new StringAtom("MessageDigest");
            m30702 = new StringAtom("BaseType");
            m48304 = new StringAtom("CurrentInfo");
            z121779 = new StringAtom("ReadDouble");
            m21740 = new StringAtom("ReadBoolean");
            z117499 = new StringAtom("Subtract");
            m33510 = new StringAtom("'java.lang.Math.round'");
            m12018 = new StringAtom("'System.Drawing.SystemColors.InactiveCaption'");
            m29756 = new StringAtom("System.Globalization.UnicodeCategory");
            z117829 = new StringAtom("ClipRectangle");
            m6858 = new StringAtom("'java.awt.Graphics.drawString'");
            z124703 = new StringAtom("'java.io.ObjectInputStream.readObject'");
            m43636 = 
                new StringAtom("'java.sql.DatabaseMetaData.getProcedureColumns'");
            z156169 = new StringAtom("CalendarManager.manager.Clear");
            m20840 = new StringAtom("System.Char");
            z122643 = new StringAtom("System.IO.Directory.Exists");
            z118397 = new StringAtom("ColorSupport.PixelBits");
            m32000 = new StringAtom("System.UnauthorizedAccessException");
            m20772 = new StringAtom("'java.io.BufferedReader.BufferedReader'");
            m23360 = new StringAtom("'System.IO.BinaryReader.Close'");
            z140959 = new StringAtom("Reset");
            m31032 = new StringAtom("'java.lang.Double.Double'");
            // FloatAtom gets .7D, which is the double 0.7 written without its leading zero; the D
            // suffix makes it a double. 0.7 has no exact binary form, so the value passed is the
            // nearest double. That matters if it is ever tested for exact equality with 0.7
            // computed another way.
            z11693 = new FloatAtom(.7D);
            m30222 = new StringAtom("Surrogate");
            z15189 = new StringAtom("'java.awt.Dimension.toString'");
            m55832 = new StringAtom("And");
            m6442 = new StringAtom("GraphicsManager.manager.GetBackColor");
            m2602 = new StringAtom("'java.awt.Component.getLocationOnScreen'");
            m37548 = new StringAtom("Highest");
            m37734 = new StringAtom("System.Threading.ThreadStart");
            m11890 = new StringAtom("ControlLight");
            m10310 = new StringAtom("'java.awt.PopupMenu.show'");
            z129969 = new StringAtom("TitlecaseLetter");
            z147901 = new StringAtom("System.Globalization.CultureInfo.CurrentCulture");
            z123027 = new StringAtom("System.IO.FileMode");
            z137959 = new StringAtom("'java.lang.Throwable.toString'");
            m4762 = new StringAtom("'java.awt.Cursor.NE_RESIZE_CURSOR'");
            m21080 = new StringAtom("MemoryStream");
            z143521 = 
                new StringAtom("'java.sql.DatabaseMetaData.getMaxSchemaNameLength'");
            z158215 = new StringAtom("InstalledWin32Cultures");
            // This quoted literal, the unquoted System.SystemException in m7220 and the bare
            // SystemException in m39318 are three separate texts.
            z139317 = new StringAtom("'System.SystemException'");
            z112143 = new StringAtom("'System.Drawing.SystemColors.WindowText'");
            m11806 = new StringAtom("ActiveBorder");
            z17261 = new StringAtom("FromImage");
            z140761 = new StringAtom("KeySupport");
            m18330 = new StringAtom("Finalize");
            m30244 = new StringAtom("ToLower");
            z114819 = new StringAtom("ThumbPosition");
            m33576 = new StringAtom("Tan");
            z13847 = new StringAtom("temp_Int");
            // The quoted 'java.sql.Connection.TRANSACTION_' literals sit apart from the bare words
            // spelled as System.Data.IsolationLevel members. Those are ReadCommitted (z142845),
            // ReadUncommitted (m42856), RepeatableRead (z142867), Serializable (m42878) and
            // Unspecified (m42834); IsolationLevel itself goes to z142833. This constructor does
            // not link any quoted form to a bare one.
            m42844 = new StringAtom("'java.sql.Connection.TRANSACTION_READ_COMMITTED'");
            m34514 = new StringAtom("All");
            m17274 = new StringAtom("PageUp");
            z135779 = new StringAtom("'java.lang.String.lastIndexOf'");
            m7646 = new StringAtom("'java.awt.Label.RIGHT'");
            m22884 = new StringAtom("CreateDirectory");
            m18146 = new StringAtom("java.awt.image.ColorModel");
            m19446 = new StringAtom("GetRedFromPixel");
            m21380 = new StringAtom("System.IO.StringReader");
            z140227 = new StringAtom("ToDecimal");
            z111855 = new StringAtom("'java.awt.SystemColor.CONTROL'");
            z137521 = new StringAtom("Join");
            z115039 = new StringAtom("System.Windows.Forms.ControlEventArgs");
            z115249 = new StringAtom("Alt");
            m35676 = new StringAtom("'System.String.IndexOf'");
            m33476 = new StringAtom("Random.NextDouble");
            z117967 = new StringAtom("java.awt.event.WindowEvent.getWindow");
            // With its leading dot this literal differs from CreateGraphicsPath in z16773. The
            // same pairing holds for .AddPointToGraphicsPath in z110121 and AddPointToGraphicsPath
            // in z110123.
            m10224 = new StringAtom(".CreateGraphicsPath");
            m30756 = new StringAtom("IsInterface");
            m45600 = new StringAtom("TransactionManager");
            z145853 = new StringAtom("'java.sql.PreparedStatement.setNull'");
            z129955 = new StringAtom("SpaceSeparator");
            z137185 = new StringAtom("Out");
            z130513 = new StringAtom("System.Reflection.MethodInfo");
            z1667 = new StringAtom("System.Windows.Forms.Button");
            m6798 = new StringAtom("GetPoints");
            z143797 = new StringAtom("TableTypes");
            z142855 = new StringAtom("'java.sql.Connection.TRANSACTION_READ_UNCOMMITTED'");
            z112029 = new StringAtom("'java.awt.SystemColor.INACTIVE_CAPTION_BORDER'");
            m34334 = new StringAtom("remove");
            m4356 = new StringAtom("minimumSize");
            z137457 = new StringAtom("Interrupt");
            m46088 = new StringAtom("ColumnSize");
            z157003 = new StringAtom("Sunday");
            z130827 = new StringAtom("System.ApplicationException");
            z11397 = new StringAtom("temp_ComboBox");
            m8532 = new StringAtom("System.Windows.Forms.ListBox.DefaultItemHeight");
            z157561 = new StringAtom("temp_calendar");
            z110105 = new StringAtom("System.Drawing.Drawing2D.GraphicsPath");
            m11876 = new StringAtom("'java.awt.SystemColor.CONTROL_DK_SHADOW'");
            m31208 = new StringAtom("MIN_VALUE");
            z132037 = new StringAtom("'java.lang.IllegalMonitorStateException'");
            m20642 = new StringAtom("ReadByte");
            z11577 = new StringAtom("RemoveAt");
            z118383 = new StringAtom("ColorSupport.GetGreenFromColor");
            m32074 = new StringAtom("System.Threading.ThreadStateException");
            m37558 = new StringAtom("Lowest");
            m3722 = new StringAtom("'System.Windows.Forms.Control.Visible'");
            z1253 = new StringAtom("'System.Windows.Forms.UserControl.isActive'");
            z111913 = new StringAtom("'System.Drawing.SystemColors.ControlDark'");
            m27330 = new StringAtom("buffer");
            m48666 = new StringAtom("NaNSymbol");
            z112899 = new StringAtom("SelectAll");
            z115619 = new StringAtom("'System.Windows.Forms.KeyEventArgs.KeyValue'");
            m58712 = new StringAtom("RemoveObserver");
            z113955 = new StringAtom("ContainsFocus");
            m24002 = new StringAtom("'java.io.InputStreamReader.read'");
            z12947 = new StringAtom("java.io.PrintWriter");
            z112605 = new StringAtom("field");
            m42762 = new StringAtom("TransactionManager.manager.SetAutoCommit");
            m10264 = new StringAtom("GetYPoints");
            // See value in z18769: this capitalized literal is a distinct string, so changing its
            // case would make it equal to that other member's argument.
            z110987 = new StringAtom("Value");
            z114513 = new StringAtom("System.Type");
            m46822 = new StringAtom("CurrentCulture");
            m58400 = new StringAtom("TwoLetterISOLanguageName");
            z134527 = new StringAtom("java.lang.Thread");
            z127445 = new StringAtom("BackReader");
            z152427 = new StringAtom("GetObject");
            // System.Windows.Forms.Shortcut, the bare Shortcut in m9584 and temp_Shortcut in m9868
            // are three separate literals, each in its own member.
            z19681 = new StringAtom("System.Windows.Forms.Shortcut");
            m4672 = new StringAtom("'System.Windows.Forms.Cursors.SizeWE'");
            m10240 = new StringAtom("TranslateGraphicsPath");
            z156965 = new StringAtom("CalendarManager.manager.SetDateTime");
            m6828 = new StringAtom("'java.awt.Graphics.drawRoundRect'");
            m21896 = new StringAtom("System.UInt16");
            z158535 = new StringAtom("zh-CHS");
            z121283 = new StringAtom("ToArray");
            z143493 = 
                new StringAtom("'java.sql.DatabaseMetaData.getMaxProcedureNameLength'");
            m9334 = new StringAtom("System.Windows.Forms.Menu");
            z121335 = new StringAtom("Copy");
            z146663 = new StringAtom("KeyData");
            m32188 = new StringAtom("java.lang.Integer");
            m56772 = new StringAtom("CalendarManager.MONTH");
            z1983 = new StringAtom("System.Object");
            z114257 = new StringAtom("System.Windows.Forms.DataFormats");
            z124917 = new StringAtom("Serialize");
            m9844 = new StringAtom("System.Enum");
            z146595 = new StringAtom("SortKey");
            m15590 = new StringAtom("char");
            m17334 = new StringAtom("PrintScreen");
            z16633 = new StringAtom("GraphicsManager.manager.GetBrush");
            m11878 = new StringAtom("ControlDarkDark");
            z140547 = new StringAtom("Activated");
            z133199 = new StringAtom("IEEERemainder");
            z114647 = new StringAtom("System.EventArgs");
            z143467 = new StringAtom("MaxCursorNameLength");
            z122675 = new StringAtom("File");
            z112031 = new StringAtom("InactiveBorder");
            m58302 = new StringAtom("'java.util.Locale.getDisplayName'");
            z130507 = new StringAtom("'System.Type.GetMethod'");
            z19053 = new StringAtom("java.awt.MenuComponent");
            m29146 = new StringAtom("ToUpper");
            z17481 = new StringAtom("Y");
            m30442 = new StringAtom("System.Reflection.Binder");
            m57286 = new StringAtom("'java.util.Enumeration.nextElement'");
            m30512 = new StringAtom("NewParam5");
            m23026 = new StringAtom("NewParam2");
            z19709 = new StringAtom("NewParam3");
            z129857 = new StringAtom("IsLetter");
            z149593 = new StringAtom("MinFractionDigits");
            m1780 = new StringAtom("DarkGray");
            m30010 = new StringAtom("IsUpper");
            z134333 = new StringAtom("'System.Diagnostics.Process.kill'");
            z143657 = new StringAtom("GetProcedures");
            m37664 = new StringAtom("Sleep");
            m32038 = new StringAtom("Threading");
            m22640 = new StringAtom("FullName");
            m57800 = new StringAtom("'java.util.Hashtable.Hashtable'");
            m30066 = new StringAtom("MathSymbol");
            // This parameter list has a space after its comma, unlike '(int,int)' in z142547 and
            // '(java.lang.String,int,int)' in z142699 and m42724. The spacing is kept exactly as
            // typed in each literal.
            m42700 = 
                new StringAtom("'System.Data.OleDb.OleDbCommand.OleDbCommand(string, OleDbConnection)'");
            z110067 = new StringAtom("Offset");
            m12320 = new StringAtom("'java.awt.SystemColor.WINDOW_TEXT'");
            m58654 = new StringAtom("Observable");
            z156349 = new StringAtom("DayOfWeek");
            m39318 = new StringAtom("SystemException");
            m42444 = new StringAtom("Scale");
            m6564 = new StringAtom("DrawArc");
            m33900 = new IntegerAtom(1000L);
            // The leading-dot OleDbSchema literals each have an undotted partner:
            // .OleDbSchema.GetColumns here with GetColumns in z143125, .GetTables (z143779) with
            // GetTables (z143781), and .GetPrimaryKeys (z143619) with GetPrimaryKeys (z143621).
            // The partners hold only the method word, without the OleDbSchema part.
            z143123 = new StringAtom(".OleDbSchema.GetColumns");
            m42834 = new StringAtom("Unspecified");
            m15668 = new StringAtom("Handled");
            m8964 = 
                new StringAtom("'System.Windows.Forms.MenuItem.MenuItems.Add'");
            m24916 = new StringAtom("'java.io.ObjectOutput.writeObject'");
            m45586 = new StringAtom("ExecuteReader");
            m34040 = new StringAtom("IThreadRunnable");
            z129677 = new StringAtom("EnclosingMark");
            m56610 = new StringAtom("'SupportClass.CalendarManager.HOUR'");
            m46132 = new StringAtom("'java.sql.ResultSetMetaData.getColumnType'");
            z1705 = new StringAtom("temp_Button");
            // A one-character literal holding the dollar sign. Other one-character punctuation
            // literals are -, ., _ and ' in m8902, z124705, m29854 and m10120.
            z129853 = new StringAtom("$");
            m33686 = new StringAtom("System.MethodAccessException");
            m12346 = new StringAtom("System.Windows.Forms.TextBox");
            m37720 = new StringAtom("Suspend");
            m20732 = new StringAtom("Flush");
            m9928 = new StringAtom("java.awt.Panel");
            z16887 = new StringAtom("'java.awt.Graphics.fill3DRect'");
            m4740 = new StringAtom("SizeAll");
            z12931 = new StringAtom("WriteLine");
            z116205 = new StringAtom("D");
            z157993 = new StringAtom("'java.util.ListIterator.hasNext'");
            z15953 = new StringAtom("'java.awt.FontMetrics.getMaxDescent'");
            z110253 = new StringAtom("GetXPoints");
            m33214 = new StringAtom("Log");
            z158193 = new StringAtom("de");
            z140609 = new StringAtom("DigestOutputSupport");
            m16842 = new StringAtom("I");
            z133561 = new StringAtom("Sqrt");
            z136971 = new StringAtom("Empty");
            z111925 = new StringAtom("'System.Drawing.SystemColors.ControlText'");
            z110675 = new StringAtom("RectangleSupport.ReshapeRectangle");
            m30460 = new StringAtom("NewParam1");
            m18788 = new StringAtom("ColorSupport.GetGreenMask");
            m21334 = new StringAtom("Array");
            z117421 = new StringAtom("S");
            m17214 = new StringAtom("NumPad8");
            m17224 = new StringAtom("NumPad9");
            m30400 = new StringAtom("System.Reflection.ConstructorInfo");
            z157933 = new StringAtom("'java.util.Hashtable.toString'");
            z113725 = new StringAtom("java.net.URL");
            m39144 = new StringAtom("'java.lang.reflect.getName()'");
            z18787 = new StringAtom("One");
            z16919 = new StringAtom("FillEllipse");
            m6094 = new IntegerAtom(1073L);
            z133923 = new StringAtom("System.OutOfMemoryException");
            // A one-character argument holding only an apostrophe, the same character that wraps
            // the quoted names elsewhere in this body.
            m10120 = new StringAtom("'");
            z14899 = new StringAtom("FormBorderStyle");
            m12606 = new StringAtom("'java.awt.TextArea.SCROLLBARS_BOTH'");
            m8902 = new StringAtom("-");
            z149643 = new StringAtom("getTextNumberPercentInstance");
            z124705 = new StringAtom(".");
            m29572 = new StringAtom("Char");
            m1456 = 
                new StringAtom("'java.awt.Choice.getSelectedIndex'");
            m58150 = new StringAtom("en");
            z116493 = new StringAtom("F");
            m31900 = new StringAtom("'java.lang.Float.toString'");
            m17046 = new StringAtom("M");
            z117007 = new StringAtom("L");
            m17234 = new StringAtom("O");
            m2604 = new StringAtom("temp_Control");
            z142437 = 
                new StringAtom("System.Data.OleDb.OleDbParameter");
            m16792 = new StringAtom("H");
            z130383 = new StringAtom("GetElementType");
            z116881 = new StringAtom("J");
            z16549 = 
                new StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
            m6188 = new StringAtom("'java.awt.Frame.HAND_CURSOR'");
            z157749 = 
                new StringAtom("System.Collections.ICollection");
            m17576 = new StringAtom("V");
            m17354 = new StringAtom("Q");
            m17254 = new StringAtom("P");
            z132615 = new StringAtom("Int64");
            z114121 = new StringAtom("BringToFront");
            m34492 = new StringAtom("System.Security.SecurityManager");
            z121111 = 
                new StringAtom("ByteArrayInputManager.manager.MarkPosition");
            m34880 = new StringAtom("AllClipboard");
            m43654 = new StringAtom("'java.sql.DatabaseMetaData.getProcedures'");
            // NumPad4 is one of the ten keypad names NumPad0 to NumPad9, each with its own
            // literal. NumPad0 goes to m17134 and NumPad9 to m17224, and NumLock is separate in
            // m17114.
            m17174 = new StringAtom("NumPad4");
            z114527 = new StringAtom("GetFormats");
            m22870 = new StringAtom("'java.io.File.list()'");
            z1191 = new StringAtom("Globalization");
            z15097 = new StringAtom("Show");
            m350 = new StringAtom("start");
            // D1 is one of the ten digit-key names D0 to D9, each present once. D3 and D5 sit far
            // below, in m15832 and m15852, so the set is not contiguous. D alone, in z116205, is
            // another literal.
            m15812 = new StringAtom("D1");
            m15802 = new StringAtom("D0");
            z12505 = new StringAtom("Cursor");
            m15822 = new StringAtom("D2");
            z149565 = new StringAtom("MaxFractionDigits");
            m15842 = new StringAtom("D4");
            m15872 = new StringAtom("D7");
            m15862 = new StringAtom("D6");
            m15892 = new StringAtom("D9");
            m15882 = new StringAtom("D8");
            m14458 = new StringAtom("StringFormat");
            z116425 = new StringAtom("E");
            m4646 = new StringAtom("'java.awt.Cursor.Cursor'");
            m1694 = new StringAtom("G");
            m48298 = new StringAtom("'java.text.DateFormatSymbols'");
            m15902 = new StringAtom("A");
            m56036 = 
                new StringAtom("'System.Collections.BitArray.Xor'");
            z116067 = new StringAtom("C");
            z11695 = new StringAtom("B");
            m58670 = new StringAtom("IObserver");
            z118353 = new StringAtom("ColorSupport.GetAlphaFromColor");
            m29854 = new StringAtom("_");
            m17094 = new StringAtom("N");
            m36576 = new StringAtom("i");
            m41538 = 
                new StringAtom("'java.security.Signature.engineVerify'");
            z116921 = new StringAtom("K");
            m36578 = new StringAtom("j");
            z117529 = new StringAtom("U");
            z117509 = new StringAtom("T");
            m17586 = new StringAtom("W");
            z16091 = new StringAtom("METH");
            z1193 = new StringAtom("CurrentUICulture");
            m33592 = new StringAtom("p");
            m19418 = new StringAtom("GetGreenValues");
            m1692 = new StringAtom("R");
            m23972 = new StringAtom("CurrentEncoding");
            z11739 = new StringAtom("constructor");
            m582 = new StringAtom("ToString");
            z114849 = new StringAtom("LargeIncrement");
            m7508 = new StringAtom("X");
            m17614 = new StringAtom("Z");
            z130305 = 
                new StringAtom("OtherNotAssigned");
            z130357 = new StringAtom("GetNestedTypes");
            m46008 = new StringAtom("System.Data.DataTable");
            m11914 = new StringAtom("ControlDark");
            z15339 = 
                new StringAtom("'java.awt.FileDialog.getFile'");
            z14903 = new StringAtom("Owner");
            m17194 = new StringAtom("NumPad6");
            m17204 = new StringAtom("NumPad7");
            z135755 = new StringAtom("Intern");
            m17184 = new StringAtom("NumPad5");
            m17154 = new StringAtom("NumPad2");
            m17164 = new StringAtom("NumPad3");
            m17134 = new StringAtom("NumPad0");
            m17144 = new StringAtom("NumPad1");
            z116673 = new StringAtom("F3");
            z116613 = new StringAtom("F2");
            z158479 = new StringAtom("ko-KR");
            z11333 = new StringAtom("System.Windows.Forms.ComboBox");
            z116713 = new StringAtom("F7");
            z116703 = new StringAtom("F6");
            z116693 = new StringAtom("F5");
            z116683 = new StringAtom("F4");
            z114579 = 
                new StringAtom("System.Windows.Forms.IDataObject");
            m56246 = new StringAtom("CalendarManager.DAY_OF_MONTH");
            z116733 = new StringAtom("F9");
            z116723 = new StringAtom("F8");
            z14685 = 
                new StringAtom("'java.awt.Cursor.getDefaultCursor'");
            z19261 = new StringAtom("java.awt.Menu");
            m23510 = new StringAtom("java.io.OutputStream");
            m49544 = new StringAtom("getTextNumberInstance");
            m43074 = 
                new StringAtom("'java.sql.DatabaseMetaData.getCatalogSeparator'");
            m31680 = new StringAtom("'java.lang.Float.Float'");
            m56090 = new StringAtom("AM");
            z142443 = new StringAtom("Output");
            z15939 = 
                new StringAtom("'java.awt.FontMetrics.getMaxDecent'");
            m41664 = new StringAtom("DigitalSignatureSupport");
            m13714 = new StringAtom("Image");
            m30336 = new StringAtom("'java.lang.Class.forName'");
            m58384 = new StringAtom("GetLanguages");
            z15925 = new StringAtom("'java.awt.FontMetrics.getMaxAscent'");
            z16741 = new StringAtom("DrawLine");
            z135781 = new StringAtom("LastIndexOf");
            m37826 = new StringAtom("ApplicationException");
            m7008 = new StringAtom("Truncate");
            m49522 = new StringAtom("getTextNumberCurrencyInstance");
            z15341 = new StringAtom("FileName");
            z142845 = new StringAtom("ReadCommitted");
            m21332 = new StringAtom("GetBuffer");
            m11856 = new StringAtom("'System.Drawing.SystemColors.Control'");
            z116395 = new StringAtom("Divide");
            m57066 = new StringAtom("Wednesday");
            m33952 = new StringAtom("Kill");
            z12731 = new StringAtom("Focused");
            m39232 = 
                new StringAtom("'java.lang.reflect.Method.getParameterTypes'");
            m58502 = new StringAtom("'java.util.Locale.Locale'");
            m30870 = 
                new StringAtom("'java.lang.ClassNotFoundException'");
            // System.Exception here, the quoted 'System.Exception' in m14476 and the bare
            // Exception in z114477 are three different texts.
            m642 = new StringAtom("System.Exception");
            z134541 = new StringAtom("AllAccess");
            z129739 = new StringAtom("NumericValue");
            z130509 = new StringAtom("GetMethod");
            // System.Void here and System.void in m240 differ only in the case of v. They are
            // distinct strings under ordinal comparison and are held by different members.
            z151 = new StringAtom("System.Void");
            z119343 = new StringAtom("GetAlphaFromPixel");
            m21372 = new StringAtom("System.IO.Stream");
            z14633 = new StringAtom("Forms");
            z112579 = new StringAtom("Substring");
            m4660 = 
                new StringAtom("'System.Windows.Forms.Cursors.Default'");
            z11931 = new StringAtom("'java.awt.Color.getRed'");
            z146515 = new StringAtom("Last");
            z16443 = new StringAtom("Region");
            z116931 = new StringAtom("KanaMode");
            z141603 = new StringAtom("'java.security.Signature.initSign'");
            m29664 = new StringAtom("GetNumericValue");
            // MaxColumnNameLength here pairs by wording with
            // 'java.sql.DatabaseMetaData.getMaxColumnNameLength' in z143377. Similar bare and
            // quoted pairs exist for the table, schema, procedure, cursor and user name lengths
            // and for MaxCharLiteralLength, each side in its own member.
            z143379 = new StringAtom("MaxColumnNameLength");
            z122835 = new StringAtom("System.DateTime");
            m17264 = new StringAtom("PageDown");
            m12808 = new StringAtom("ReadOnly");
            z127645 = 
                new StringAtom("RandomAccessFileSupport.CreateRandomAccessFile");
            z149579 = new StringAtom("MaxIntDigits");
            m1946 = new StringAtom("ToArgb");
            z13845 = new StringAtom("'System.Windows.Forms.ContainerControl.Controls.Add'");
            m6586 = new StringAtom("ToByteArray");
            z148303 = new StringAtom("DateTimeFormatInfo");
            z112687 = new StringAtom("System.Windows.Forms.ScrollBars.Both");
            z143563 = new StringAtom("MaxTableNameLength");
            z157013 = new StringAtom("Thursday");
            z134515 = new StringAtom("Demand");
            m42602 = new StringAtom("OleDBSchema");
            m14818 = new StringAtom("ScrollEventType");
            z130455 = 
                new StringAtom("System.Reflection.BindingFlags.Instance");
            z115017 = 
                new StringAtom("java.awt.event.ComponentEvent.getComponent");
            m240 = new StringAtom("System.void");
            // The leading space belongs to the literal, so it is 25 characters long rather than
            // 24. m29090 ends with a trailing space in the same way, and removing either space
            // changes the text.
            m29088 = new StringAtom(" IndexOutOfRangeException");
            m31982 = new StringAtom("System.FieldAccessException");
            m21552 = new StringAtom("charBuffer");
            m32230 = new StringAtom("'java.lang.Integer.decode'");
            m4700 = 
                new StringAtom("'java.awt.Cursor.getPredefinedCursor'");
            z16547 = 
                new StringAtom("System.Windows.Forms.ControlPaint.DrawBorder3D");
            m32178 = new StringAtom("Int32");
            z157713 = new StringAtom("Values");
            m2518 = new StringAtom("Font");
            z1713 = new StringAtom("Text");
            z127499 = new StringAtom("BackReader.Read");
            z133511 = new StringAtom("'System.Math.Round'");
            z120463 = new StringAtom("System.IO.BufferedStream");
            m17314 = new StringAtom("Oemplus");
            m45602 = new StringAtom("ExecuteUpdate");
            z193 = new StringAtom("System.String");
            m34510 = new StringAtom("Net");
            z143621 = new StringAtom("GetPrimaryKeys");
            z14063 = new StringAtom("getAlignmentX");
            z14079 = new StringAtom("getAlignmentY");
            m14456 = new StringAtom("Field");
            z130715 = new StringAtom("IsArray");
            m12618 = new StringAtom("Horizontal");
            m10174 = new StringAtom("System.Drawing.RectangleF");
            z14851 = new StringAtom("'java.awt.Cursor.WAIT_CURSOR'");
            z14671 = new StringAtom("'java.awt.Cursor.E_RESIZE_CURSOR'");
            z146529 = new StringAtom("Next");
            z123985 = 
                new StringAtom("'java.io.InputStreamReader.InputStreamReader'");
            z1151 = new StringAtom("'java.applet.Applet.getDocumentBase'");
            z16677 = new StringAtom("'java.awt.Graphics.drawImage'");
            z133941 = new StringAtom("System.Diagnostics.Process");
            z142699 = 
                new StringAtom("'java.sql.Connection.callStatement(java.lang.String,int,int)'");
            z13571 = new StringAtom("'java.awt.Component.setBounds'");
            z149685 = new StringAtom("GroupingUsed");
            m1664 = new StringAtom("Color");
            z148299 = new StringAtom("'System.Globalization.CultureInfo.DateTimeFormat'");
            z138635 = new StringAtom("'java.lang.reflect.Constructor.getParameterTypes'");
            m19490 = new StringAtom("TransparentPixel");
            z11229 = new StringAtom("temp_MenuItem");
            m12414 = new StringAtom("'java.awt.TextArea.getMinimumSize'");
            m15484 = new StringAtom("java.awt.event.ItemEvent.getItemSelectable");
            m12744 = new StringAtom("SelectedText");
            m26734 = new StringAtom("javax.servlet.http.HttpServlet");
            m6684 = new StringAtom("CreateRectangle");
            z135113 = new StringAtom("Int16");
            m988 = new StringAtom("Object");
            z143655 = new StringAtom(".OleDbSchema.GetProcedures");
            z114477 = new StringAtom("Exception");
            m41264 = new StringAtom("PublicKeySupport");
            z125883 = new StringAtom("temp_sbyteArray");
            z129583 = new StringAtom("SpacingCombiningMark");
            // The literal is 12 characters: a semicolon, three spaces and then User ID=. m45374
            // has the same shape with PWD=, giving 8 characters.
            z145373 = new StringAtom(";   User ID=");
            z135909 = new StringAtom("StartsWith");
            z120857 = new StringAtom("ReadLine");
            z13921 = new StringAtom("java.lang.Object");
            m41454 = new StringAtom(".DigitalSignature.Signing");
            m42264 = new StringAtom("'java.sql.CallableStatement.getObject'");
            z112731 = new StringAtom("SelectionStart");
            m57130 = new StringAtom("EqualsSupport");
            m6212 = new StringAtom("'java.awt.Frame.MOVE_CURSOR'");
            m35412 = new StringAtom("'System.StackOverflowException'");
            m12172 = new StringAtom("ScrollBar");
            m41018 = 
                new StringAtom("MessageDigestSupport.GetInstance");
            z111353 = new StringAtom("AutoScroll");
            z11825 = new StringAtom("'java.awt.Color.getBlue'");
            m37236 = new StringAtom("SetIn");
            z135411 = new StringAtom("'java.lang.StackOverflowError'");
            z110151 = new StringAtom("IsVisible");
            z143361 = new StringAtom("'java.sql.DatabaseMetaData.getMaxCharLiteralLength'");
            m19790 = new StringAtom("java.awt.Image");
            z118803 = new StringAtom("getRed");
            z138861 = new StringAtom("FieldType");
            m43260 = new StringAtom("'java.sql.DatabaseMetaData.getExportedKeys'");
            m41618 = new StringAtom("'java.security.Signature.initVerify'");
            z16305 = new StringAtom("'System.Windows.Forms.Form.Cursor'");
            z137935 = new StringAtom("Console.Error");
            m29582 = new StringAtom("UnicodeCategory");
            z129941 = new StringAtom("IsWhiteSpace");
            z141409 = new StringAtom("DigitalSignature");
            m37136 = new StringAtom("In");
            z1133 = new StringAtom("IO");
            m6970 = new StringAtom("'java.awt.Graphics.fillRoundRect'");
            m5190 = new StringAtom("'System.Drawing.Size.ToString'");
            m50950 = new StringAtom("System.Resources.ResourceManager");
            z117795 = 
                new StringAtom("'java.awt.event.MouseEvent.paramString'");
            m4140 = new StringAtom("CopyTo");
            z16631 = new StringAtom("'java.awt.Graphics.drawChars'");
            m31058 = new StringAtom("'java.lang.Double.doubleToRawLongBits'");
            m22758 = new StringAtom("DirectoryName");
            z110865 = new StringAtom("'System.Windows.Forms.ScrollEventArgs'");
            z139397 = new StringAtom("System.Decimal");
            z129663 = new StringAtom("'java.lang.Character.digit'");
            z112617 = new StringAtom("'java.awt.TextArea.SCROLLBARS_HORIZONTAL_ONLY'");
            z16351 = new StringAtom("FixedSingle");
            m34332 = new StringAtom("'java.lang.Runtime.halt'");
            m14428 = new StringAtom("'System.Windows.Forms.DataFormats.Text'");
            z158439 = new StringAtom("it");
            m48300 = new StringAtom("DateTimeFormat");
            m4776 = new StringAtom("SizeNWSE");
            z130411 = new StringAtom("GetConstructors");
            m20750 = new StringAtom("System.Byte");
            m2836 = new StringAtom("Visible");
            m8234 = new StringAtom("SelectionMode");
            z131011 = new StringAtom("'java.lang.Double.compareTo'");
            m24358 = new StringAtom("'java.io.LineNumberReader.skip'");
            m9584 = new StringAtom("Shortcut");
            z122831 = new StringAtom("LastWriteTime");
            m13956 = new StringAtom("ActiveControl");
            z148627 = new StringAtom("NumberGroupSeparator");
            z145773 = 
                new StringAtom("'java.sql.PreparedStatement.setDate'");
            m14934 = new StringAtom("SmallIncrement");
            z12757 = new StringAtom("Hide");
            m42318 = new StringAtom("'java.sql.CallableStatement.getTime'");
            m42 = new StringAtom("Dispose");
            m2368 = new StringAtom("PerformLayout");
            m35138 = new StringAtom("'java.lang.Short.compareTo'");
            m14526 = 
                new StringAtom("'System.Windows.Forms.DataObject.GetFormats'");
            m13296 = new StringAtom("Write");
            z112041 = 
                new StringAtom("'java.awt.SystemColor.INACTIVE_CAPTION_TEXT'");
            z122597 = new StringAtom("System.IO.FileInfo");
            z16565 = new StringAtom("GraphicsManager.manager.GetPen");
            z146209 = new StringAtom("BaseTableName");
            m33130 = new StringAtom("Ceiling");
            m7606 = new StringAtom("Label");
            z14799 = new StringAtom("'java.awt.Cursor.S_RESIZE_CURSOR'");
            m9680 = new StringAtom("'java.awt.MenuItem.getShortcut'");
            z158595 = 
                new StringAtom("System.Resources.MissingManifestResourceException");
            z138607 = new StringAtom("GetConstructorModifiers");
            z142585 = new StringAtom("Database");
            m48368 = new StringAtom("MonthNames");
            m6444 = new StringAtom("Rectangle");
            // The unquoted form here differs from the quoted 'System.Globalization.CultureInfo' in
            // z158503 only by the apostrophes. Quoted member names such as
            // 'System.Globalization.CultureInfo.NativeName' in z158303 extend the quoted form with
            // another segment.
            z152401 = 
                new StringAtom("System.Globalization.CultureInfo");
            z112287 = new StringAtom("Window");
            m14372 = 
                new StringAtom("java.awt.datatransfer.DataFlavor");
            z142189 = 
                new StringAtom("'java.sql.CallableStatement.getDate'");
            z155983 = new StringAtom("Or");
            z129453 = new StringAtom("MinValue");
            m9868 = new StringAtom("temp_Shortcut");
            m956 = 
                new StringAtom("System.ComponentModel.IContainer");
            z122637 = new StringAtom("tmpBool");
            z158119 = new StringAtom("zh-CN");
            z117519 = new StringAtom("Tab");
            z123987 = new StringAtom("GetEncoding");
            z129055 = 
                new StringAtom("System.ArithmeticException");
            m37524 = new StringAtom("System.TimeSpan");
            z123017 = new StringAtom("Open");
            // Four String texts coexist: java.lang.String here, System.String in z193, String in
            // m1428 and string in m46044. Each goes to its own StringAtom, and they differ by
            // prefix or case.
            m880 = new StringAtom("java.lang.String");
            m4830 = 
                new StringAtom("'System.Windows.Forms.Cursors.IBean'");
            m21328 = new StringAtom("tmpChar");
            z121369 = new StringAtom("WriteTo");
            z142867 = new StringAtom("RepeatableRead");
            m57108 = 
                new StringAtom("System.Collections.DictionaryBase");
            m55966 = 
                new StringAtom("'System.Collections.BitArray.Length'");
            m4752 = new StringAtom("SizeNS");
            z16009 = new StringAtom("'System.Windows.Forms.Form'");
            m892 = 
                new StringAtom("java.awt.CheckboxGroup");
            z14631 = 
                new StringAtom("'System.Windows.Forms.Cursors.Cross'");
            z158545 = new StringAtom("zh-TW");
            z116997 = new StringAtom("Up");
            m45880 = new StringAtom("TransactionManager.manager.SetObject");
            m23710 = new StringAtom("'java.io.FilterWriter.FilterWriter'");
            z15705 = new StringAtom("'System.Drawing.FontStyle.Regular'");
            m57324 = new StringAtom("java.util.EventObject.getSource");
            m156 = new StringAtom("getDocumentBase");
            m7578 = new StringAtom("'java.awt.Label.getAlignment'");
            m4750 = new StringAtom("'java.awt.Cursor.N_RESIZE_CURSOR'");
            // NumberDecimalSeparator belongs to the NumberFormatInfo property-name literals noted
            // at PercentSymbol. NumberGroupSeparator in z148627 differs from it in one word only,
            // so the two are easy to confuse when editing.
            m48602 = new StringAtom("NumberDecimalSeparator");
            z16889 = new StringAtom("FillRectangle");
            m21766 = new StringAtom("ReadChar");
            m28304 = 
                new StringAtom("System.Runtime.Serialization.ISerializable");
            z11757 = new StringAtom("Cyan");
            m11816 = 
                new StringAtom("'java.awt.SystemColor.ACTIVE_CAPTION_TEXT'");
            z132633 = 
                new StringAtom("'java.lang.Long.compareTo'");
            z12561 = new StringAtom("GraphicsManager.manager.GetGraphics");
            m5020 = new StringAtom("System.Windows.Forms.FormBorderStyle.SizableToolWindow");
            m2224 = new StringAtom("Bounds");
            z145855 = new StringAtom("SetNull");
            z158577 = new StringAtom("en-GB");
            m10950 = new StringAtom("HScrollBar");
            z14727 = new StringAtom("'System.Windows.Forms.Cursors.Hand'");
            m37016 = new IntegerAtom(10000L);
            z111889 = new StringAtom("'System.Drawing.SystemColors.ControlLight'");
            // CreateNewInstance here has a dotted twin, .CreateNewInstance, in m30786. The dot is
            // part of that literal, so the two arguments are unequal.
            z130787 = new StringAtom("CreateNewInstance");
            z134263 = new StringAtom("GetTotalMemory");
            m23254 = new StringAtom("WriteOutput");
            m36046 = new StringAtom("java.lang.StringBuffer");
            z131059 = new StringAtom("'System.Convert.ToInt64'");
            m19036 = new StringAtom("ImageSupport.ChangeFilterDimensions");
            z158469 = new StringAtom("ja");
            z140787 = new StringAtom("Key");
            m8534 = new StringAtom("ListBox");
            z141161 = 
                new StringAtom("System.Security.Principal.GenericPrincipal");
            m2478 = new StringAtom("temp_Point");
            z143181 = new StringAtom("ProviderVersion");
            m42866 = 
                new StringAtom("'java.sql.Connection.TRANSACTION_REPEATABLE_READ'");
            z118453 = new StringAtom("PixelBits");
            m33782 = new StringAtom("MemberwiseClone");
            m58280 = new StringAtom("NativeName");
            z135521 = new StringAtom("Concat");
            m56364 = new StringAtom("'SupportClass.CalendarManager.Get'");
            m30578 = new StringAtom("GetInterfaces");
            z158489 = new StringAtom("ko");
            z11675 = new StringAtom("Blue");
            z12479 = new StringAtom("System.Drawing.Point");
            m9246 = new StringAtom("'java.awt.MenuBar.remove'");
            z12227 = new StringAtom("System.Drawing.Rectangle");
            m29630 = new StringAtom("CurrencySymbol");
            z129601 = new StringAtom("'java.lang.Character.compareTo'");
            z133145 = new StringAtom("Cos");
            z16679 = new StringAtom("Constructor");
            m6532 = new StringAtom("ControlPaint");
            z12123 = new StringAtom("ContextMenu");
            z110711 = 
                new StringAtom("RectangleSupport.SetBoundsRectangle");
            m42724 = 
                new StringAtom("'java.sql.Connection.prepareStatement(java.lang.String,int,int)'");
            z112607 = new StringAtom("Both");
            m56964 = new StringAtom("'java.util.Calendar.setTime'");
            z16797 = new StringAtom("DrawLines");
            z123359 = 
                new StringAtom("'java.io.FilterInputStream.close'");
            m18758 = new StringAtom("ColorSupport.GetBlueMask");
            m7260 = new StringAtom("Graphics");
            m11270 = 
                new StringAtom("System.Windows.Forms.ScrollableControl");
            m17244 = new StringAtom("OemOpenBrackets");
            m21184 = new StringAtom("ByteArrayInputManager.manager.ResetMark");
            m1398 = new StringAtom("DropDownStyle");
            m7882 = new StringAtom("java.awt.Event");
            m22642 = new StringAtom("System.IO.File.Delete");
            m24318 = new StringAtom("'System.IO.StreamReader.ReadLine'");
            m42442 = new StringAtom("ParameterDirection");
            z141473 = new StringAtom("Verification");
            z118727 = new StringAtom("getAlphaMask");
            z19869 = new StringAtom("'java.awt.MenuShortcut.MenuShortcut'");
            z156921 = 
                new StringAtom("CalendarManager.manager.SetFirstDayOfWeek");
            m36560 = new StringAtom("EnsureCapacity");
            z137825 = new StringAtom("'System.ApplicationException'");
            m3864 = new StringAtom("java.awt.Component");
            z123971 = 
                new StringAtom("'java.io.InputStreamReader.getEncoding'");
            m6548 = new StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
            z116543 = new StringAtom("F13");
            m12042 = 
                new StringAtom("'System.Drawing.SystemColors.InactiveCaptionText'");
            m33448 = new StringAtom("PI");
            z116563 = new StringAtom("F15");
            m47878 = new StringAtom("System.Globalization.Calendar");
            z121711 = new StringAtom("System.IO.IOException");
            z121829 = new StringAtom("ReadInt32");
            z13661 = 
                new StringAtom("'System.Windows.Forms.Control.Location'");
            z17623 = new StringAtom("'java.awt.Label.LEFT'");
            z11979 = new StringAtom("GetHashCode");
            m8538 = new StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
            m55856 = new StringAtom("Not");
            z119461 = new StringAtom("GetRedValues");
            m1474 = 
                new StringAtom("'System.Windows.Forms.ComboBox.SelectedItem'");
            z1153 = new StringAtom("DocumentBase");
            z129305 = new StringAtom("Byte");
            m42476 = 
                new StringAtom("System.Data.OleDb.OleDbConnection");
            m41274 = new StringAtom("SecureRandomSupport");
            z118713 = new StringAtom("getAlpha");
            m4728 = new StringAtom("Hand");
            z134387 = new StringAtom("WaitForPendingFinalizers");
            m1458 = new StringAtom("SelectedIndex");
            z121793 = new StringAtom("ReadSingle");
            m11482 = 
                new StringAtom("'System.Windows.Forms.ScrollableControl'");
            m2328 = new StringAtom("Enabled");
            z158399 = 
                new StringAtom("'System.Globalization.CultureInfo.TwoLetterISOLanguageName'");
            z157651 = 
                new StringAtom("System.Collections.Hashtable");
            z122567 = 
                new StringAtom("System.IO.EndOfStreamException");
            m57862 = new StringAtom("PutElement");
            z157143 = new StringAtom("GetEnumerator");
            z158229 = new StringAtom("LCID");
            z158683 = new StringAtom("ClearChanged");
            m13446 = 
                new StringAtom("java.awt.image.ImageProducer");
            m13668 = new StringAtom("'java.awt.Toolkit.getFontList'");
            m7582 = new StringAtom("System.Drawing.ContentAlignment");
            z11475 = new StringAtom("SelectedItem");
            m32196 = new StringAtom("'java.lang.Integer.compareTo'");
            m37732 = new StringAtom("ThreadStart");
            m34540 = new StringAtom("EnvironmentPermissionAccess");
            z18963 = new StringAtom("'java.awt.Menu.insert'");
            m8848 = new StringAtom("java.awt.MenuItem");
            z135675 = new StringAtom("'java.lang.String.indexOf'");
            z14205 = new StringAtom("getMinimumSize");
            z115583 = new StringAtom("System.Windows.Forms.KeyPressEventArgs");
            m21200 = new StringAtom("temp_MemoryStream");
            z1131 = new StringAtom("System.Uri");
            z120749 = new StringAtom("WriteByte");
            m17114 = new StringAtom("NumLock");
            z14673 = new StringAtom("SizeWE");
            z129073 = 
                new StringAtom("System.IndexOutOfRangeException");
            m27354 = new StringAtom("position");
            z112677 = new StringAtom("TextBox");
            m29034 = new StringAtom("'java.lang.AbstractMethodError'");
            z110523 = new StringAtom("Intersect");
            z16497 = new StringAtom("SetClip");
            m40996 = new StringAtom("AlgorithmName");
            m1428 = new StringAtom("String");
            m39554 = new StringAtom("ToSingle");
            z143795 = 
                new StringAtom("'java.sql.DatabaseMetaData.getTableTypes'");
            z149313 = new StringAtom("TextNumberFormat");
            z120771 = new StringAtom("Expected value");
            m15738 = new StringAtom("'java.awt.event.KeyEvent.toString()'");
            m45854 = new StringAtom("'TransactionManager.manager.SetNull'");
            m6534 = new StringAtom("Border3DStyle");
            m29468 = new StringAtom("Convert");
            z110381 = new StringAtom("RectangleSupport.AddRectangleToRectangle");
            z16541 = new StringAtom("SunkenOuter");
            z142617 = 
                new StringAtom("'java.sql.Connection.getTransactionIsolation'");
            m17064 = new StringAtom("OemMinus");
            m11792 = new StringAtom("'System.Drawing.SystemColors.ActiveCaption'");
            z132039 = 
                new StringAtom("SynchronizationLockException");
            m4902 = new StringAtom("ShowInTaskbar");
            m56350 = new StringAtom("Friday");
            m58726 = new StringAtom("RemoveObservers");
            z17035 = new StringAtom("GraphicsManager.manager.GetColor");
            m56256 = new StringAtom("DAY_OF_WEEK");
            z155923 = new StringAtom("'java.util.BitSet.equals'");
            z16581 = new StringAtom("'java.awt.Graphics.drawBytes'");
            z130457 = 
                new StringAtom("System.Reflection.BindingFlags.Public");
            m31134 = new StringAtom("IsInfinity");
            m28554 = new StringAtom("System.IO.StringWriter");
            z132625 = new StringAtom("java.lang.Long");
            z145295 = new StringAtom("'java.sql.Date.toString'");
            z1907 = new StringAtom("SetCheckBox");
            m37482 = new StringAtom("IsAlive");
            z130173 = new StringAtom("OtherSymbol");
            z14597 = new StringAtom("Validate");
            z120909 = new StringAtom("System.IO.StreamWriter");
            m26726 = new StringAtom("System.IO.TextWriter");
            m6232 = new StringAtom("'java.awt.Frame.NE_RESIZE_CURSOR'");
            m30524 = new StringAtom("GetMethods");
            m4714 = new StringAtom("'java.awt.Cursor.getType'");
            m22676 = new StringAtom("Exists");
            z116463 = new StringAtom("Escape");
            m42778 = new StringAtom("ChangeDatabase");
            m4080 = new StringAtom("Top");
            m22578 = new StringAtom("EndOfStreamException");
            z140873 = new StringAtom("Public");
            m2798 = new StringAtom("Invalidate");
            z14659 = new StringAtom("'java.awt.Cursor.DEFAULT_CURSOR'");
            z121867 = new StringAtom("ReadInt16");
            m29926 = new StringAtom("IsLower");
            m11488 = new StringAtom("this");
            m43058 = new StringAtom("'java.sql.DatabaseMetaData.getCatalogs'");
            m5266 = new StringAtom("System.Windows.Forms.OpenFileDialog");
            m23938 = new StringAtom("temp_Stream");
            z146583 = 
                new StringAtom("System.Globalization.SortKey");
            z149607 = new StringAtom("MinIntDigits");
            m36502 = new StringAtom("'java.lang.StringBuffer.capacity'");
            m11338 = new StringAtom("AutoScrollMinSize");
            z12605 = new StringAtom("PointToScreen");
            m14862 = new StringAtom("java.awt.event.AdjustmentEvent.getAdjustable");
            m19690 = new StringAtom("GetColor");
            m930 = new StringAtom("temp_CheckBox");
            z135295 = new StringAtom("ToInt16");
            m17304 = new StringAtom("OemPeriod");
            z130993 = new StringAtom("Double");
            z139019 = 
                new StringAtom("System.Reflection.TargetInvocationException");
            m3844 = new StringAtom("'java.awt.Container.add'");
            z123125 = 
                new StringAtom("System.IO.FileNotFoundException");
            z140925 = new StringAtom("DigestData");
            m33070 = new StringAtom("Acos");
            m4632 = new StringAtom("Windows");
            z13853 = new StringAtom("Controls.SetChildIndex");
            z143197 = 
                new StringAtom("DefaultTransactionIsolation");
            m16950 = new StringAtom("KanjiMode");
            // The dotted form is passed whole; GetTables in z143781 holds only the last segment.
            // Editing the method word in one literal leaves the other unchanged, because the
            // constructor derives neither from the other.
            z143779 = new StringAtom(".OleDbSchema.GetTables");
            z112639 = new StringAtom("Vertical");
            z130315 = new StringAtom("UppercaseLetter");
            z141983 = 
                new StringAtom("System.Security.Cryptography.DSAParameters");
            m43076 = new StringAtom("CatalogSeparator");
            m42190 = 
                new StringAtom("'System.Data.OleDb.OleDbParameter.Value'");
            m12552 = 
                new StringAtom("'java.awt.TextArea.preferredSize'");
            z155893 = new StringAtom("Set");
            z143377 = 
                new StringAtom("'java.sql.DatabaseMetaData.getMaxColumnNameLength'");
            z158785 = new StringAtom("SetChanged");
            z134551 = new StringAtom("java.lang.ThreadGroup");
            m20774 = new StringAtom("Encoding");
            z155807 = new StringAtom("System.Collections.BitArray");
            m2564 = new StringAtom("CreateGraphics");
            z124317 = 
                new StringAtom("'java.io.LineNumberReader.readLine'");
            z156447 = 
                new StringAtom("System.Globalization.GregorianCalendar");
            m12308 = 
                new StringAtom("'java.awt.SystemColor.WINDOW_BORDER'");
            z137663 = new StringAtom("Thread");
            m2502 = new StringAtom("temp_Cursor");
            z112043 = new StringAtom("InactiveCaptionText");
            m6200 = 
                new StringAtom("System.Windows.Forms.FormBorderStyle.Sizable");
            m7114 = new StringAtom("GraphicsManager.manager.SetColor");
            z1905 = new StringAtom("CreateCheckBox");
            z134005 = new StringAtom("StandardOutput");
            z133349 = new StringAtom("Min");
            m24360 = new StringAtom("Skip");
            m10598 = new StringAtom("NewParam4");
            z145175 = new IntegerAtom(1900L);
            z146485 = new StringAtom("EndIndex");
            m1690 = new StringAtom("ToInt32");
            z139517 = new StringAtom("ToDouble");
            m37648 = new StringAtom("'java.lang.Thread.setPriority'");
            // The leading dot separates this literal from AddPointToGraphicsPath in z110123.
            z110121 = new StringAtom(".AddPointToGraphicsPath");
            z146613 = new StringAtom("'java.text.CollationKey.equals'");
            z114791 = new StringAtom("System.Windows.Forms.ScrollEventArgs");
            m5064 = new StringAtom("FixedToolWindow");
            z114267 = new StringAtom("java.lang.Class");
            m30786 = new StringAtom(".CreateNewInstance");
            z120871 = new StringAtom("Peek");
            m45370 = new StringAtom("temp_Connection");
            z157369 = new StringAtom("GregorianCalendar");
            z114475 = 
                new StringAtom("'java.awt.datatransfer.MimeTypeParseException'");
            z111817 = 
                new StringAtom("'System.Drawing.SystemColors.ActiveCaptionText'");
            m23170 = new StringAtom("GetFileStream");
            m10662 = new StringAtom("System.ValueType");
            m6458 = new StringAtom("IntersectClip");
            z149507 = new StringAtom("GetAvailableCultures");
            z130123 = new StringAtom("ModifierSymbol");
            m34228 = new StringAtom("Diagnostics");
            m10934 = new StringAtom("Minimum");
            z139911 = new StringAtom("java.util.Random");
            z112017 = 
                new StringAtom("'java.awt.SystemColor.INACTIVE_CAPTION'");
            m3170 = new StringAtom("java.awt.Graphics");
            m20676 = new StringAtom("Current");
            m36072 = new StringAtom("System.Text.StringBuilder");
            m19388 = new StringAtom("GetBlueValues");
            z136867 = new StringAtom("tmpStrBuild");
            z143761 = new StringAtom(".OleDbSchema.GetTablePrivileges");
            m11804 = 
                new StringAtom("'java.awt.SystemColor.ACTIVE_CAPTION_BORDER'");
            z129851 = new StringAtom("System.Char.IsLetter");
            z141539 = new StringAtom(".DigitalSignature.Verify");
            z15309 = new StringAtom("OpenFileDialog");
            m1594 = new StringAtom("Clear");
            m11366 = new StringAtom("AutoScrollPosition");
            z130769 = new StringAtom("IsPrimitive");
            m18368 = new StringAtom("ColorSupport.GetBlueFromColor");
            m14194 = new StringAtom("GetDataObject");
            m46226 = new StringAtom("IsAutoIncrement");
            m6304 = new StringAtom("'java.awt.Frame.setCursor'");
            m17074 = new StringAtom("IMEModeChange");
            z137579 = new StringAtom("Resume");
            m47802 = new StringAtom("java.util.Date");
            z118773 = new StringAtom("getGreen");
            m13026 = new StringAtom("PasswordChar");
            m46044 = new StringAtom("string");
            m12370 = new StringAtom("AppendText");
            m23018 = new StringAtom("FileAccess");
            z14635 = new StringAtom("Cross");
            m12030 = 
                new StringAtom("'System.Drawing.SystemColors.InactiveBorder'");
            z115655 = 
                new StringAtom("'System.Windows.Forms.KeyEventArgs.KeyValue.ToString'");
            m236 = new StringAtom("init");
            m39030 = new StringAtom("GetBaseException");
            z142833 = new StringAtom("IsolationLevel");
            z133591 = new StringAtom("RadiandsToDegress");
            z133883 = new StringAtom("'java.lang.Object.toString'");
            z131719 = new StringAtom("'java.lang.Float.floatValue'");
            z115591 = new StringAtom("KeyValue");
            m43760 = 
                new StringAtom("'java.sql.DatabaseMetaData.getTablePrivileges'");
            z16505 = new StringAtom("GraphicsManager.CreateGraphics");
            m134 = new StringAtom("Directory");
            m31608 = new StringAtom("Single");
            z129823 = new StringAtom("System.Char.GetUnicodeCategory");
            z16533 = new StringAtom("DrawBorder3D");
            z134277 = new StringAtom("Collect");
            z15681 = new StringAtom("Italic");
            m9708 = new StringAtom("System.EventHandler");
            z114147 = new StringAtom("System.Windows.Forms.Clipboard");
            m58228 = 
                new StringAtom("System.Globalization.RegionInfo");
            m33992 = new StringAtom("StandardInput");
            m58398 = new StringAtom("'java.util.Locale.getLanguage'");
            m5496 = new StringAtom("Bold");
            m14476 = new StringAtom("'System.Exception'");
            z130809 = 
                new StringAtom("System.InvalidCastException");
            m5992 = new StringAtom("'java.awt.FontMetrics.toString'");
            m22156 = new StringAtom("System.IO.BinaryWriter");
            z122699 = new StringAtom("java.io.File");
            m5152 = new StringAtom("Height");
            m37378 = new StringAtom("StackTrace");
            z130553 = new StringAtom("'java.lang.Class.getField'");
            // The text ends with the closing apostrophe followed by one space, so it differs from
            // the same name without the trailing space. Any comparison against it must include
            // that final space.
            m43122 = 
                new StringAtom("'java.sql.DatabaseMetaData.getColumns' ");
            z129005 = new StringAtom("Clone");
            z131829 = new StringAtom("'java.lang.Float.MIN_VALUE'");
            z157907 = new StringAtom("HashtableRemove");
            z123177 = new StringAtom("Create");
            z17565 = new StringAtom("ContentAlignment");
            z112489 = new StringAtom("temp_TextBox");
            z143495 = new StringAtom("MaxProcedureNameLength");
            z115639 = new StringAtom("Modifiers");
            z13929 = 
                new StringAtom("'System.Drawing.ContainerControl.Controls.Add'");
            z146445 = new StringAtom("\\uFFFF");
            z15325 = new StringAtom("InitialDirectory");
            z14853 = new StringAtom("WaitCursor");
            z16773 = new StringAtom("CreateGraphicsPath");
            m2480 = new StringAtom("GetChildAtPoint");
            z129269 = new StringAtom("Parse");
            m36352 = new StringAtom("Append");
            m21854 = new StringAtom("ReadInt64");
            m58230 = 
                new StringAtom("TwoLetterISORegionName");
            z114747 = new StringAtom("ModifierKeys");
            z1173 = new StringAtom("System.Drawing.Image");
            z121893 = new StringAtom("ReadUInt16");
            m46180 = 
                new StringAtom("'java.sql.ResultSetMetaData.getScale'");
            m41456 = new StringAtom("Signing");
            m22832 = new StringAtom("Ticks");
            z145601 = new StringAtom("manager");
            z137041 = new StringAtom("Exit");
            z143363 = new StringAtom("MaxCharLiteralLength");
            m34538 = new StringAtom("Security");
            z158303 = 
                new StringAtom("'System.Globalization.CultureInfo.NativeName'");
            m32148 = 
                new StringAtom("'java.lang.InstantiationException'");
            m34508 = 
                new StringAtom("System.Net.SocketPermission");
            m15654 = 
                new StringAtom("'java.awt.event.KeyEvent.getKeyText'");
            m5858 = 
                new StringAtom("'java.awt.FontMetrics.getDescent'");
            z118833 = new StringAtom("getRGB");
            m18728 = new StringAtom("ColorSupport.GetAlphaMask");
            z145181 = new StringAtom("DateTime");
            m34474 = 
                new StringAtom("System.Security.SecurityException");
            z133979 = new StringAtom("StandardError");
            z146787 = new StringAtom("GetSortKey");
            z111793 = new StringAtom("SystemColors");
            z129687 = new StringAtom("FinalQuotePunctuation");
            z1951 = new StringAtom("System.Windows.Forms.Panel");
            z141231 = new StringAtom("PrivateKeySupport");
            m17364 = new StringAtom("OemQuotes");
            z143781 = new StringAtom("GetTables");
            z140773 = new StringAtom("GetAlgorithm");
            m2642 = new StringAtom("Name");
            m10272 = 
                new StringAtom("System.Windows.Forms.ContextMenu");
            m19358 = new StringAtom("GetAlphaValues");
            m31228 = new StringAtom("NegativeInfinity");
            z142709 = 
                new StringAtom("TransactionManager.manager.PrepareCall");
            z141349 = new StringAtom("SetSeed");
            z158341 = new StringAtom("ThreeLetterISORegionName");
            m57244 = 
                new StringAtom("System.Collections.IEnumerator");
            z157801 = 
                new StringAtom("'System.Collections.Hashtable.Hashtable'");
            m33238 = new StringAtom("Max");
            m2504 = new StringAtom("System.IntPtr");
            z140847 = new StringAtom("KeyPairSupport");
            m16832 = new StringAtom("Home");
            z114239 = new StringAtom("SetDataObject");
            z141033 = 
                new StringAtom("MessageDigestSupport.EquivalentDigest");
            z124085 = new StringAtom("Message");
            z137431 = new StringAtom("Priority");
            m9870 = new IntegerAtom(131072L);
            z16589 = new StringAtom("GraphicsManager.manager.GetFont");
            // Like z145373, this literal begins with a semicolon and three spaces, followed here
            // by PWD=. That is 8 characters in total, and the spaces are part of the text.
            m45374 = new StringAtom(";   PWD=");
            m20674 = new StringAtom("Seek");
            m47652 = new StringAtom("Calendar");
            m4634 = new StringAtom("Cursors");
            z135127 = new StringAtom("java.lang.Short");
            z130193 = new StringAtom("PrivateUse");
            z137547 = new StringAtom("ThreadPriority");
            m46500 = new StringAtom("GetIndex");
            z146149 = new StringAtom("DataType");
            z122331 = new StringAtom("System.Int16");
            z1303 = new StringAtom("ResizeControl");
            m40292 = new StringAtom("'java.math.BigDecimal.pow'");
            z129335 = new StringAtom("CompareTo");
            z110921 = new StringAtom("Maximum");
            z133115 = new StringAtom("Atan2");
            z136185 = new StringAtom("Trim");
            z17181 = new StringAtom("Translate");
            z120773 = new StringAtom("BaseStream");
            m11888 = 
                new StringAtom("'java.awt.SystemColor.CONTROL_HIGHLIGHT'");
            m9856 = new StringAtom("'java.awt.MenuShortcut.getKey'");
            m32418 = new StringAtom("'java.lang.Integer.parseInt'");
            m1118 = new StringAtom("Panel");
            m10908 = new StringAtom("SmallChange");
            z146133 = new StringAtom("ProviderType");
            z116435 = new StringAtom("End");
            m30046 = new StringAtom("LineSeparator");
            z146225 = new StringAtom("bool");
            m37850 = new StringAtom("'java.lang.Throwable'");
            m42878 = new StringAtom("Serializable");
            m35558 = new StringAtom("EndsWith");
            z116175 = new StringAtom("IMEConvert");
            m88 = new StringAtom("GetUserControlInfo");
            z110895 = new StringAtom("LargeChange");
            m27874 = new StringAtom("Begin");
            m37040 = new StringAtom("Environment");
            m55924 = 
                new StringAtom("'System.Collections.BitArray.Equals'");
            m6490 = new StringAtom("temp_Graphics");
            z128159 = new StringAtom("'java.io.Reader.read'");
            m15832 = new StringAtom("D3");
            z120545 = new StringAtom("System.Int64");
            m15852 = new StringAtom("D5");
            m45952 = 
                new StringAtom("'java.sql.PreparedStatement.setTime'");
            m46224 = 
                new StringAtom("'java.sql.ResultSetMetaData.isAutoIncrement'");
            z143561 = 
                new StringAtom("'java.sql.DatabaseMetaData.getMaxTableNameLength'");
            z130443 = 
                new StringAtom("System.Reflection.ParameterModifier");
            z133003 = new StringAtom("Abs");
            m12472 = new StringAtom("ScrollBars");
            z156609 = new StringAtom("'java.util.calendar.HOUR'");
            m5844 = new StringAtom("GetAscent");
            m42856 = new StringAtom("ReadUncommitted");
            z116415 = new StringAtom("Down");
            m9360 = new StringAtom("MenuFont");
            m20980 = new StringAtom("'java.io.BufferedWriter.write'");
            z146681 = 
                new StringAtom("System.Globalization.CompareInfo");
            m6496 = new StringAtom("GraphicsManager");
            m3850 = new StringAtom("System.Int32");
            z115279 = new StringAtom("Right");
            m2024 = new StringAtom("Orange");
            m29640 = new StringAtom("DashPunctuation");
            z19385 = new StringAtom("Parent");
            z115559 = 
                new StringAtom("System.Windows.Forms.KeyEventArgs");
            z156597 = 
                new StringAtom("'java.util.Calendar.hashCode'");
            m33546 = new StringAtom("Sin");
            m31218 = new StringAtom("NaN");
            m31626 = new StringAtom("'java.lang.Float.compareTo'");
            m6582 = new StringAtom("'System.Drawing.Graphics.DrawString'");
            z149481 = new StringAtom("FormatDouble");
            m43302 = new StringAtom("'java.sql.DatabaseMetaData.getImportedKeys'");
            m14914 = new StringAtom("ThumbTrack");
            z11689 = new StringAtom("System.Convert");
            z114509 = new StringAtom("GetData");
            m5462 = new StringAtom("ShowDialog");
            z110469 = new StringAtom("Inflate");
            z19359 = new StringAtom("SystemInformation");
            z134229 = new StringAtom("Process");
            m1958 = new StringAtom("Gray");
            z11653 = new StringAtom("System.Drawing.Color");
            z158587 = new StringAtom("en-US");
            z114839 = new StringAtom("LargeDecrement");
            m41500 = 
                new StringAtom("'java.security.Signature.engineSign'");
            z158369 = new StringAtom("GetCountries");
            z134625 = new StringAtom("FileIOPermissionAccess");
            m4900 = new StringAtom("System.Windows.Forms.FormBorderStyle");
            z11687 = new StringAtom("temp_Color");
            m35604 = new StringAtom("GetSBytesFromString");
            z110053 = new StringAtom("'java.awt.Point.toString'");
            z115259 = new StringAtom("MouseButtons");
            z16439 = new StringAtom("System.Drawing");
            z18455 = new StringAtom("SelectedItems");
            m26534 = new StringAtom("'System.Console.Write'");
            m6414 = new StringAtom("'java.awt.Frame.WAIT_CURSOR'");
            z143619 = 
                new StringAtom(".OleDbSchema.GetPrimaryKeys");
            m30456 = 
                new StringAtom("System.Reflection.BindingFlags.NonPublic");
            z152399 = 
                new StringAtom("System.Globalization.CultureTypes");
            z16585 = new StringAtom("DrawBytes");
            m6052 = 
                new StringAtom("'java.awt.Frame.DEFAULT_CURSOR'");
            z146559 = new StringAtom("SetIndex");
            z142515 = new StringAtom("TransactionManager.manager.Commit");
            z143105 = 
                new StringAtom(".OleDbSchema.GetColumnPrivileges");
            z136987 = new StringAtom("System.Console");
            z118441 = new StringAtom("ColorSupport.GetRGBDefault");
            z130475 = 
                new StringAtom("'java.lang.Class.getDeclaredField'");
            z133085 = new StringAtom("Asin");
            m56472 = new StringAtom("java.util.TimeZone");
            m12080 = new StringAtom("'java.awt.SystemColor.INFO'");
            z142441 = new StringAtom("Data");
            m57272 = new StringAtom("MoveNext");
            m15104 = new StringAtom("java.awt.event.ContainerEvent.getContainer");
            z143685 = new StringAtom("Schemata");
            z18781 = new StringAtom("MultiSimple");
            z12503 = new StringAtom("System.Windows.Forms.Cursor");
            m1688 = new StringAtom("FromArgb");
            z158183 = new StringAtom("fr");
            m5656 = 
                new StringAtom("System.Drawing.FontStyle.Italic");
            m19666 = new StringAtom("PixelCapturer");
            m7566 = new StringAtom("MiddleCenter");
            z119717 = new StringAtom("Pixels");
            z127927 = 
                new StringAtom("RandomAccessFileSupport.WriteRandomFile");
            m30784 = 
                new StringAtom("'java.lang.Class.newInstance'");
            z133859 = 
                new StringAtom("System.Threading.Monitor.PulseAll");
            z118427 = 
                new StringAtom("ColorSupport.GetRGBFromColor");
            m56366 = 
                new StringAtom("CalendarManager.manager.Get");
            m34262 = new StringAtom("GC");
            z143125 = new StringAtom("GetColumns");
            z141195 = new StringAtom("Identity");
            m6680 = new StringAtom("'System.Drawing.Graphics.drawImage'");
            // IsDigit here is the bare partner of System.Char.IsDigit in m29882. Both are
            // independent literals built by separate StringAtom calls.
            m29794 = new StringAtom("IsDigit");
            z145571 = new StringAtom("ExecuteNonQuery");
            // AM_PM here has no prefix, while z156101 holds .CalendarManager.AM_PM with a leading
            // dot. They are separate texts in separate members.
            m56102 = new StringAtom("AM_PM");
            z137969 = new StringAtom("System.ExecutionEngineException");
            m46102 = new StringAtom("ColumnName");
            z141471 = 
                new StringAtom("'java.security.Signature.engineInitVerify'");
            z17303 = new StringAtom("System.Drawing.Bitmap");
            m30212 = new StringAtom("InitialQuotePunctuation");
            z131155 = new StringAtom("IsNaN");
            m8138 = 
                new StringAtom("System.Windows.Forms.ListBox");
            z17605 = new StringAtom("temp_Label");
            z117431 = new StringAtom("Scroll");
            m42806 = 
                new StringAtom("TransactionManager.manager.SetTransactionIsolation");
            z134537 = 
                new StringAtom("System.Security.Permissions.EnvironmentPermission");
            z158109 = new StringAtom("fr-CA");
            m11900 = 
                new StringAtom("'java.awt.SystemColor.CONTROL_LT_HIGHLIGHT'");
            z16685 = new StringAtom("GraphicsUnit");
            m12436 = 
                new StringAtom("'java.awt.TextArea.getPreferredSize'");
            z18235 = 
                new StringAtom("System.Windows.Forms.SelectionMode.One");
            m10644 = new StringAtom("temp_Size");
            m1824 = new StringAtom("method");
            z146771 = new StringAtom("GetCultures");
            m6686 = new StringAtom("Pixel");
            m43618 = new StringAtom("'java.sql.DatabaseMetaData.getPrimaryKeys'");
            m28000 = 
                new StringAtom("RandomAccessFileSupport.WriteChars");
            z14809 = 
                new StringAtom("'java.awt.Cursor.SE_RESIZE_CURSOR'");
            z135895 = new StringAtom("Replace");
            z147633 = 
                new StringAtom("System.Globalization.DateTimeFormatInfo");
            z130743 = new StringAtom("IsInstanceOfType");
            z111983 = new StringAtom("Desktop");
            m3004 = new StringAtom("Console");
            m33898 = new StringAtom("TimeSpan.FromMilliseconds");
            z114193 = new StringAtom("Clipboard");
            z129723 = new StringAtom("Format");
            m57048 = new StringAtom("Tuesday");
            m30490 = new StringAtom("GetFields");
            m980 = new StringAtom("temp_array");
            z139245 = new StringAtom("ReturnType");
            m12144 = new StringAtom("WindowText");
            m38370 = new StringAtom("CreateInstance");
            m15614 = 
                new StringAtom("'System.Windows.Forms.KeyEventArgs.KeyChar'");
            m35780 = new StringAtom("'System.String.LastIndexOf'");
            m4924 = new StringAtom("java.awt.Frame");
            m22848 = new StringAtom("FileLength");
            z112297 = new StringAtom("'java.awt.SystemColor.WINDOW'");
            z112019 = new StringAtom("InactiveCaption");
            z114525 = 
                new StringAtom("'java.awt.datatransfer.StringSelection.getTransferDataFlavors'");
            m42436 = new StringAtom("temp_Parameter");
            m8356 = 
                new StringAtom("'java.awt.List.getMinimumSize'");
            m33100 = new StringAtom("Atan");
            z118743 = new StringAtom("getBlue");
            m57228 = 
                new StringAtom("System.InvalidOperationException");
            m20786 = new StringAtom("Close");
            m34536 = 
                new StringAtom("temp_EnvironmentPermission");
            z110123 = new StringAtom("AddPointToGraphicsPath");
            z132667 = new StringAtom("'java.lang.Long.decode'");
            m1192 = new StringAtom("System.Windows.Forms.MenuItem");
            m4764 = new StringAtom("SizeNESW");
            m11818 = new StringAtom("ActiveCaptionText");
            m42440 = new StringAtom("Direction");
            z146725 = 
                new StringAtom("'java.text.Collator.compare'");
            m2692 = new StringAtom("Size");
            m132 = new StringAtom("System");
            m1070 = new StringAtom("Controls");
            z123035 = 
                new StringAtom("java.io.FileDescriptor");
            z112081 = 
                new StringAtom("'System.Drawing.SystemColors.Info'");
            z16281 = new StringAtom("'java.awt.Frame.S_RESIZE_CURSOR'");
            z110223 = new StringAtom("'java.awt.Polygon.Polygon'");
            z16077 = new StringAtom("'java.awt.Frame.E_RESIZE_CURSOR'");
            z133721 = new StringAtom("System.NullReferenceException");
            z16269 = new StringAtom("null");
            z114497 = new StringAtom("System.Windows.Forms.DataObject");
            m12886 = new StringAtom("Select");
            z143683 = new StringAtom("'java.sql.DatabaseMetaData.getSchemas'");
            z129611 = new StringAtom("ConnectorPunctuation");
            z111877 = 
                new StringAtom("'System.Drawing.SystemColors.ControlDarkDark'");
            z139447 = new StringAtom("java.math.BigInteger");
            m17622 = 
                new StringAtom("System.Windows.Forms.MouseEventArgs");
            m10522 = new StringAtom("intersection");
            m10864 = new StringAtom("'java.awt.event.AdjustmentEvent'");
            z113 = new StringAtom("System.Windows.Forms.UserControl");
            m19908 = new StringAtom("Dimensions");
            z143107 = new StringAtom("GetColumnPrivileges");
            m42548 = 
                new StringAtom("'System.Data.OleDb.OleDbConnection.CreateStatement()'");
            z158449 = new StringAtom("it-IT");
            z11665 = new StringAtom("Black");
            z157879 = new StringAtom("PutAll");
            z142747 = new StringAtom("TransactionManager.manager.RollBack");
            m22942 = new StringAtom("DirectorySeparatorChar");
            z111481 = 
                new StringAtom("'java.awt.ScrollPane.ScrollPane(int)'");
            m12298 = new StringAtom("'System.Drawing.SystemColors.Window'");
            z12655 = new StringAtom("System.Windows.Forms.ContainerControl");
            z130479 = new StringAtom("System.Reflection.FieldInfo");
            m30056 = new StringAtom("LowercaseLetter");
            m27400 = new StringAtom("UnRead");
            m6222 = new StringAtom("'java.awt.Frame.N_RESIZE_CURSOR'");
            z11843 = new StringAtom("java.awt.Color");
            m15424 = new StringAtom("Shift");
            m29254 = new StringAtom("GetType");
            z11457 = new StringAtom("'System.Windows.Forms.ComboBox.SelectedIndex'");
            m58354 = new StringAtom("ThreeLetterISOLanguageName");
            z13697 = new StringAtom("'java.awt.Component.setSize'");
            z127943 = new StringAtom("temp_BinaryWriter");
            m12132 = 
                new StringAtom("'System.Drawing.SystemColors.Menu'");
            m33846 = new StringAtom("System.Threading.Monitor.Pulse");
            z116077 = new StringAtom("Cancel");
            m56752 = new StringAtom("CalendarManager.MINUTE");
            m58426 = new StringAtom("'java.util.Locale.hashCode'");
            m7624 = new StringAtom("MiddleLeft");
            z146087 = 
                new StringAtom("'java.sql.ResultSetMetaData.getColumnDisplaySize'");
            m22622 = new StringAtom("FileCanWrite");
            m364 = new StringAtom("stop");
            z148447 = new StringAtom("SetDesignators");
            m11926 = new StringAtom("ControlText");
            z126733 = 
                new StringAtom("javax.servlet.GenericServlet");
            m16116 = new StringAtom("OemCloseBrackets");
            m17818 = 
                new StringAtom("System.Windows.Forms.PaintEventArgs");
            m57846 = new StringAtom("SetSupport");
            m21922 = new StringAtom("temp_BinaryReader");
            m8402 = new StringAtom("ItemHeight");
            z12919 = new StringAtom("java.io.PrintStream");
            m36868 = new StringAtom("Reverse");
            m2004 = new StringAtom("LightGray");
            z141943 = 
                new StringAtom("System.Security.Cryptography.DSA");
            z143465 = 
                new StringAtom("'java.sql.DatabaseMetaData.getMaxCursorNameLength'");
            m6114 = new StringAtom("temp_frame");
            z115637 = 
                new StringAtom("'System.Windows.Forms.KeyEventArgs.Modifiers.ToString'");
            // .OleDbSchema.GetProcedureColumns here pairs with GetProcedureColumns in z143639. The
            // dotted and undotted forms are built independently, so updating one needs a matching
            // edit to the other if both must stay alike.
            z143637 = 
                new StringAtom(".OleDbSchema.GetProcedureColumns");
            m23986 = 
                new StringAtom("'System.IO.StreamReader'");
            z129147 = new StringAtom("TRUE");
            m6904 = new StringAtom("FillPie");
            m15586 = new StringAtom("KeyChar");
            z130935 = 
                new StringAtom("'java.lang.CloneNotSupportedException'");
            m42176 = new StringAtom("ToDateTime");
            z143523 = new StringAtom("MaxSchemaNameLength");
            m43330 = 
                new StringAtom("'java.sql.DatabaseMetaData.gerMaxBinaryLiteralLength'");
            z145643 = 
                new StringAtom("TransactionManager.manager.SetValue");
            // YEAR closes the CalendarManager. field literals listed at HOUR_OF_DAY. The prefix is
            // written out inside each one rather than added here.
            m57092 = new StringAtom("CalendarManager.YEAR");
            z148653 = new StringAtom("NegativeSign");
            m31458 = new StringAtom("java.lang.FDBigInt");
            z126673 = 
                new StringAtom("'System.Console.WriteLine'");
            z143591 = new StringAtom("MaxUserNameLength");
            z114889 = new StringAtom("NewValue");
            m33002 = new StringAtom("Math");
            m30356 = 
                new StringAtom("'java.lang.Class.getClasses'");
            m41318 = new StringAtom("NextBytes");
            m42092 = new StringAtom("Parameters");
            z1135 = new StringAtom("GetCurrentDirectory");
            z15549 = new StringAtom("FontFamily");
            z130163 = new StringAtom("OtherPunctuation");
            m6934 = new StringAtom("FillPath");
            m1504 = new StringAtom("Insert");
            m56236 = new StringAtom("CalendarManager.DATE");
            m43060 = new StringAtom("Catalogs");
            m6092 = new StringAtom("DIFF");
            z14065 = new StringAtom("Left");
            m1904 = new StringAtom("'java.awt.Color.getGreen'");
            m4898 = new StringAtom("temp_Form");
            z121043 = new StringAtom("System.IO.MemoryStream");
            m12758 = new StringAtom("SelectionLength");
            z143103 = 
                new StringAtom("'java.sql.DatabaseMetaData.getColumnPrivileges'");
            m15248 = new StringAtom("Keys");
            z139271 = new StringAtom("Invoke");
            m1414 = new StringAtom("Count");
            m2098 = new StringAtom("System.Windows.Forms.Control");
            z133169 = new StringAtom("Exp");
            m12154 = new StringAtom("MenuText");
            m258 = new StringAtom("System.Boolean");
            m29342 = new StringAtom("'java.lang.Byte.compareTo'");
            m35506 = new StringAtom("Compare");
            z120671 = new StringAtom("temp_BufferedStream");
            m37430 = new StringAtom("'java.lang.Thread.getPriority'");
            z110363 = new StringAtom("RectangleSupport.AddPointToRectangle");
            z143639 = new StringAtom("GetProcedureColumns");
            z142045 = new StringAtom("System.Data.OleDb.OleDbCommand");
            m23016 = new StringAtom("FileMode");
            z1207 = new StringAtom("getParameter");
            z142549 = new StringAtom("CreateCommand");
            z112131 = new StringAtom("'java.awt.SystemColor.MENU'");
            z118757 = new StringAtom("getBlueMask");
            m57700 = new StringAtom("ContainsKey");
            z133617 = 
                new StringAtom("System.ArgumentOutOfRangeException");
            z112005 = 
                new StringAtom("'java.awt.SystemColor.getRGB'");
            m1400 = new StringAtom("DropDownList");
            z111901 = 
                new StringAtom("'System.Drawing.SystemColors.ControlLightLight'");
            m27140 = new StringAtom("temp_writer");
            z142777 = 
                new StringAtom("'System.Data.OleDb.OleDbConnection.ChangeDatabase'");
            m5706 = new StringAtom("Regular");
            z113715 = new StringAtom("FromFile");
            m12310 = new StringAtom("WindowFrame");
            z116385 = new StringAtom("Delete");
            z11747 = 
                new StringAtom("'System.Drawing.Color.FromArgb'");
            z156857 = new StringAtom("CalendarManager.SECOND");
            z146165 = new StringAtom("NumericPrecision");
            z117451 = new StringAtom("Separator");
            z146773 = new StringAtom("AllCultures");
            z111791 = 
                new StringAtom("'java.awt.SystemColor.ACTIVE_CAPTION'");
            z129885 = new StringAtom("IsLetterOrDigit");
            z14841 = new StringAtom("'java.awt.Cursor.W_RESIZE_CURSOR'");
            z134595 = new StringAtom("Connect");
            z17647 = new StringAtom("MiddleRight");
            m4852 = 
                new StringAtom("'System.Windows.Forms.Cursors.WaitCursor'");
            m42830 = 
                new StringAtom("'java.sql.Connection.TRANSACTION_NONE'");
            z142529 = new StringAtom("TransactionManager.manager.CreateStatement");
            m57270 = new StringAtom("'java.util.Enumeration.hasMoreElements'");
            z120485 = new StringAtom("available");
            m17294 = new StringAtom("Pause");
            m37028 = new StringAtom("Error");
            z136503 = new StringAtom("Capacity");
            z19003 = new StringAtom("'java.awt.Menu.insertSeparator'");
            z141501 = new StringAtom(".DigitalSignature.Sign");
            // 621355968000000000 is far above Int32.MaxValue, 2147483647, so the L suffix is
            // needed for it to compile as a long. It is still below Int64.MaxValue, about 9.22 ×
            // 10^18, so it fits without overflow.
            z137015 = new IntegerAtom(621355968000000000L);
            // Saturday is the last of the seven day-name literals to be assigned in this body;
            // Sunday came earlier in z157003. Their order has no effect on the values.
            z156847 = new StringAtom("Saturday");
            m14876 = new StringAtom("Type");
            z11473 = 
                new StringAtom("'java.awt.Choice.getSelectedItem'");
            z14219 = new StringAtom("getPreferredSize");
            z116633 = new StringAtom("F21");
            z116623 = new StringAtom("F20");
            z116653 = new StringAtom("F23");
            z116643 = new StringAtom("F22");
            z116663 = new StringAtom("F24");
            z146457 = new StringAtom("First");
            z19707 = new StringAtom("MenuItem");
            m37988 = new StringAtom("'java.lang.UnsatisfiedLinkError'");
            m34512 = new StringAtom("Accept");
            m11912 = 
                new StringAtom("'java.awt.SystemColor.CONTROL_SHADOW'");
            m20634 = new StringAtom("ReadInput");
            z146045 = new StringAtom("Rows");
            m1560 = new StringAtom("Remove");
            z134513 = new StringAtom("TransportType");
            m32568 = 
                new StringAtom("System.Threading.ThreadInterruptedException");
            m11486 = new StringAtom("ScrollControlConstructor");
            // When this final assignment completes, the static constructor returns and the runtime
            // marks xxxxx as initialized. Every member assigned above then refers to a new,
            // non-null atom, since a constructor call with new never yields null.
            m58740 = new StringAtom("HasChanged");
        }
    }
}
