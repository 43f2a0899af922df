/*
 * Builds a fixed pool of parser atoms and exposes each one through a public static field of a
 * single class. Most entries are string atoms holding Java AWT and .NET Framework type and member
 * names, written bare, fully qualified or wrapped in single quotes. Ten entries are integer atoms
 * and one is a float atom. Each field is set by its own initializer from a literal alone, so no
 * field reads another and the order of declarations has no effect on any value. The runtime builds
 * the instances as part of initializing the class, and every read of a field returns that same
 * instance until code assigns the field.
 */
using System;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu01_nmtq
{    
	/// <summary>
	/// The class has no constructor, methods or instance fields, so an object of xxxxx would hold
	/// no state. Every value is reached through the type name, as in xxxxx.m984, which yields the
	/// integer atom built from 1. Each member has the same shape: a static field, its atom type,
	/// and a constructor call on a single literal. A new entry can follow that pattern without
	/// touching the others.
	/// </summary>
	public class xxxxx
	{

        /// <summary>
        /// The expression negates 1 and then casts the result, so the IntegerAtom constructor
        /// receives the 64-bit value -1. Every integer entry goes through the same (long) cast, so
        /// the constructor gets a long whether the literal is -1 or 196608. The field is public
        /// static without readonly. An assignment anywhere swaps the instance for every later
        /// reader, while a reference copied earlier still points at the atom built here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(- 1)));
        /// <summary>
        /// The single quotes sit inside the C# literal, so they are part of the atom's text. An
        /// ordinal comparison against the bare name java.awt.Frame.W_RESIZE_CURSOR finds the two
        /// unequal. A Cursor-qualified counterpart with the same suffix is stored separately in
        /// z14841. Code that reads a quoted entry has to expect the quote characters at both ends.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.W_RESIZE_CURSOR'");
        /// <summary>
        /// No integer value repeats in the pool, so each number has exactly one atom. The ten
        /// values are -1, 0, 1, 2, 4, 12, 255, 1073, 131072 and 196608. Code that needs one of them
        /// can reuse the existing field rather than adding a second atom with the same value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(2)));
        /// <summary>
        /// The bare style name and its fully qualified form System.Drawing.FontStyle.Italic (m5656)
        /// are two separate atoms. Bold follows the same split between m5496 and z15643. Regular
        /// has three forms: bare in m5706, qualified in z15669, and qualified with quotes in
        /// z15705.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Italic");
        /// <summary>
        /// Field names carry no link to their text: z18299 here is followed by z17605. Finding the
        /// atom for a given string therefore means searching the initializers rather than guessing
        /// a field name from the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelected");
        /// <summary>
        /// The temp_ prefix recurs across many entries, for example temp_Label, temp_Rectangle,
        /// temp_ComboBox, temp_Button and temp_Point. Each is a complete literal and none is
        /// assembled from a shared prefix at run time. Renaming the prefix therefore means editing
        /// every one of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Label");
        /// <summary>
        /// The value 4 is stored once here. Like every other integer entry it is widened to long
        /// before the IntegerAtom constructor sees it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z18401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(4)));
        /// <summary>
        /// Names beginning in lower case, such as getImage, sit beside Pascal-case names such as
        /// GetBounds (m10134). The text is stored exactly as written, so getImage and a
        /// hypothetical GetImage would be different strings under ordinal comparison.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getImage");
        /// <summary>
        /// FixedToolWindow exists only in its bare form. Sizable and SizableToolWindow also have
        /// qualified atoms under System.Windows.Forms.FormBorderStyle (m6200 and m5020).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedToolWindow");
        /// <summary>
        /// The bare Translate entry is a different atom from TranslateGraphicsPath (m10240). The
        /// longer string starts with the shorter one, so a prefix test on Translate would also
        /// accept it, while an exact comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
        /// <summary>
        /// Zero gets its own atom, like every other small integer in the pool (-1, 0, 1, 2 and 4).
        /// Each is built once and shared by all readers of the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1989 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(0)));
        /// <summary>
        /// The bare cursor name IBeam and the quoted qualified name
        /// 'System.Windows.Forms.Cursors.IBeam' (m6394) are separate atoms. Each cursor name in the
        /// pool can appear once bare and again quoted with its full path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14831 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IBeam");
        /// <summary>
        /// The value 12 is kept as a long inside its IntegerAtom. No other entry shares it, so this
        /// field is the only source of a 12 atom here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m5510 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(12)));
        /// <summary>
        /// Object appears in three spellings, each its own atom: System.Object here, bare Object in
        /// m988, and java.lang.Object in z13921. The strings are plain text, and no code in the
        /// class resolves any of them to a runtime type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
        /// <summary>
        /// .NET primitive type names such as System.Int32, System.Single (m4064) and System.Boolean
        /// (m258) are kept as strings. The digits in Int32 are characters of the name, not a
        /// numeric value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3850 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int32");
        /// <summary>
        /// The colour property names ForeColor and BackColor (m2438) are separate atoms. The colour
        /// names themselves, such as Black, Red and White, have atoms of their own further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        /// <summary>
        /// MenuItem appears three times, each as its own atom: fully qualified for Windows Forms
        /// here, bare in z19707, and as java.awt.MenuItem in m8848.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1192 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MenuItem");
        /// <summary>
        /// The qualified ListBox type name, the bare ListBox in m8534 and the qualified member name
        /// ending in DefaultItemHeight (m8532) are three distinct atoms. The last starts with the
        /// text of this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8138 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox");
        /// <summary>
        /// A quoted .NET method path, whose bare method name DrawString is held in m6632. The Java
        /// counterpart 'java.awt.Graphics.drawString' is in m6858 and differs in the case of its
        /// first letter as well as in its namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Graphics.DrawString'");
        /// <summary>
        /// Fully qualified Java names also appear without quotes, as java.lang.String does here.
        /// Quoting therefore cannot be inferred from whether a name is qualified; each entry's text
        /// has to be read as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
        /// <summary>
        /// The drawRoundRect path and its filling counterpart fillRoundRect (m6970) are both quoted
        /// Java method paths, each kept as its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.drawRoundRect'");
        /// <summary>
        /// The value 1, widened to long like every integer entry here. The class comment uses this
        /// field as its access example.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m984 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(1)));
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6684 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateRectangle");
        /// <summary>
        /// The fully qualified Windows Forms dialog type name and the bare OpenFileDialog (z15309)
        /// are separate atoms. A file-dialog temp_ name exists too, spelled temp_file_dialog in
        /// z15305.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.OpenFileDialog");
        /// <summary>
        /// ContentAlignment appears bare here and as System.Drawing.ContentAlignment in m7582. Its
        /// member names MiddleLeft, MiddleCenter and MiddleRight appear only bare. The Java label
        /// constants LEFT, CENTER and RIGHT are quoted and qualified.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContentAlignment");
        /// <summary>
        /// A qualified enum member held without quotes, unlike the quoted Cursors paths. Its bare
        /// member name RaisedInner is in z16535, and SunkenOuter follows the same pattern in z16549
        /// and z16541.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
        /// <summary>
        /// One of the temp_ names, ending in a .NET type name with an initial capital, like
        /// temp_Label and temp_Point. Exceptions such as temp_frame and temp_int_array are lower
        /// case after the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7442 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Rectangle");
        /// <summary>
        /// The only Font.Plain entry, held solely in quoted, qualified form. The pool has no bare
        /// Plain atom, whereas Regular, Bold and Italic each have a bare one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5704 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Font.Plain'");
        /// <summary>
        /// Both quotes and the full Cursors path are part of this text. The bare SizeNESW is m4764,
        /// and the sibling SizeNWSE exists both quoted (z14775) and bare (m4776).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.SizeNESW'");
        /// <summary>
        /// GetXPoints and GetYPoints (m10264) form a pair, alongside the broader GetPoints in
        /// m6798. All three are bare names and each is its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetXPoints");
        /// <summary>
        /// Resize-cursor names exist under both java.awt.Cursor and java.awt.Frame. This Cursor
        /// form has a Frame twin in m6242, so the two share a suffix but are unequal strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.NW_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ComboBox");
        /// <summary>
        /// Three related strings are distinct atoms and differ in both case and ending:
        /// intersection here, Intersect (z110523) and IntersectsWith (z110537). IntersectClip
        /// (m6458) is a fourth, built on the same stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("intersection");
        /// <summary>
        /// The bare Form name, next to System.Windows.Forms.Form (z14861), its quoted form (z16009)
        /// and java.awt.Frame (m4924), all kept as separate atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6012 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Show");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuItem");
        /// <summary>
        /// temp_int_array, temp_array (m980) and temp_Int (z13847) share the temp_ prefix but are
        /// different strings. A lookup by exact text finds only the one it names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_int_array");
        /// <summary>
        /// The longest namespace path among the bare type names, with three dots.
        /// GraphicsPath-related method names such as CreateGraphicsPath, AddPointToGraphicsPath and
        /// TranslateGraphicsPath are stored separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.GraphicsPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11663 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Contains");
        /// <summary>
        /// A qualified member path whose last segment differs from the bare ItemHeight in m8402.
        /// The two strings only share the text ItemHeight at the end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8532 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox.DefaultItemHeight");
        /// <summary>
        /// Controls is kept bare, while the dotted member path Controls.SetChildIndex (z13853) is
        /// its own atom. A comparison against Controls alone does not match the longer text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1070 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110523 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Intersect");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeNESW");
        /// <summary>
        /// Java toString paths recur for several types here: MenuShortcut, Dimension (z15189),
        /// FontMetrics (m5992) and Point (z110053). Each is a quoted, separate atom, and a .NET
        /// 'System.Drawing.Size.ToString' exists in m5190.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.MenuShortcut.toString'");
        /// <summary>
        /// The qualified CheckBox type name is stored here. CreateCheckBox (z1905) and SetCheckBox
        /// (z1907) are separate bare method names, and java.awt.CheckboxGroup (m892) spells
        /// Checkbox with a lower-case b.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontFamily");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeNWSE");
        /// <summary>
        /// GetDescent is one of three bare font-metric names, with GetAscent (m5844) and GetHeight
        /// (z15887). Each has a quoted Java FontMetrics counterpart that starts with a lower-case
        /// get.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDescent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transform");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WaitCursor");
        /// <summary>
        /// WriteLine sits beside the bare Console (m3004) and the Java stream type names
        /// java.io.PrintStream and java.io.PrintWriter. All four are plain strings and none is
        /// combined with another here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
        /// <summary>
        /// One of the bare .NET method names, alongside Focus, Refresh and Invalidate. Like all
        /// fields here it is created with the class and never disposed of or released by this code.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormBorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        /// <summary>
        /// IntPtr is kept as a qualified name string like the other System.* entries. No conversion
        /// to a type happens anywhere in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IntPtr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetClip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillPie");
        /// <summary>
        /// A quoted Java toString path. Its .NET counterpart for Size is the separate quoted atom
        /// 'System.Drawing.Size.ToString' in m5190.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Dimension.toString'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14841 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.W_RESIZE_CURSOR'");
        /// <summary>
        /// SelectionMode values appear both bare and qualified: MultiSimple here and
        /// System.Windows.Forms.SelectionMode.MultiSimple in m8538, One in z18787 and its qualified
        /// form in z18235.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MultiSimple");
        /// <summary>
        /// Five RectangleSupport.* entries exist: AddXYToRectangle, AddRectangleToRectangle,
        /// SetBoundsRectangle, ReshapeRectangle and AddPointToRectangle. Each keeps the class name
        /// and the dot inside one unquoted string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RectangleSupport.AddXYToRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.io.PrintStream");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Label.CENTER'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Polygon.addPoint'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bounds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15925 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getMaxAscent'");
        /// <summary>
        /// GetParameterInfo and GetUserControlInfo (m88) are separate bare names. getParameter
        /// (z1207) is a lower-case-initial Java name of its own and is not the start of either
        /// string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetParameterInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContextMenu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10272 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ContextMenu");
        /// <summary>
        /// Namespace segments are also stored one by one: Globalization here, and likewise System,
        /// IO, Windows, Forms and Drawing. Joining them is left to whatever reads these atoms,
        /// since nothing here concatenates.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Globalization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5618 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromImage");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");
        /// <summary>
        /// The Cursor-class form of the east-resize name. The Frame-class form with the same suffix
        /// is the separate atom z16077.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.E_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.FontStyle.Regular'");
        /// <summary>
        /// The class name repeats as the last segment here, as it also does in
        /// 'java.awt.Color.Color' (m1740) and 'java.awt.Polygon.Polygon' (z110223). All are quoted
        /// and each is its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4646 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.Cursor'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17647 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MiddleRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("init");
        /// <summary>
        /// A selected-index name appears three times: this quoted ComboBox path, the bare
        /// SelectedIndex (m1458) and the quoted Java 'java.awt.Choice.getSelectedIndex' (m1456).
        /// SelectedItem has the same three-way split in z11475, m1474 and z11473.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.ComboBox.SelectedIndex'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.applet.Applet.getDocumentBase'");
        /// <summary>
        /// A quoted property path on the Form type, distinct from the bare Cursor (z12505) and from
        /// System.Windows.Forms.Cursor (z12503). The last of these has another quoted form in
        /// z14647.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16305 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Form.Cursor'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        /// <summary>
        /// The quoted path runs four segments past System (Windows, Forms, MainMenu, MenuItems)
        /// before the method. The Java side offers 'java.awt.MenuBar.remove' in m9246 as a separate
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.MainMenu.MenuItems.Remove'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanFocus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6102 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.GraphicsConfiguration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox");
        /// <summary>
        /// Wait-cursor names come in three forms: this quoted Java Cursor form, the quoted Frame
        /// form in m6414, and the quoted .NET 'System.Windows.Forms.Cursors.WaitCursor' in m4852.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.WAIT_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeNS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3722 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Control.Visible'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6772 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Button");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Invalidate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110381 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RectangleSupport.AddRectangleToRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Black");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19359 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemInformation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15953 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getMaxDescent'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Control.Location'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnPaint");
        /// <summary>
        /// preferredSize and minimumSize (m4356) begin in lower case. Their getters
        /// getPreferredSize (z14266) and getMinimumSize (z14205) are further atoms, and each string
        /// keeps its own casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("preferredSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.MOVE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2604 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChildAtPoint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Menu");
        /// <summary>
        /// 131072 is stored as a long, though it lies well below Int32.MaxValue (2147483647). The
        /// cast therefore changes the argument type, not the value. 196608 (m9874) is the only
        /// larger integer in the pool.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m9870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(131072)));
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Gray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10604 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Dimension");
        /// <summary>
        /// System.Exception and System.SystemException (m7220) are separate strings. The first is a
        /// prefix of neither, because the second has System inserted before Exception.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuItems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.DEFAULT_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItems");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowDialog");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15495 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("minimumSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14881 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Dialog");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constructor");
        /// <summary>
        /// The quoted Graphics.FillRectangle path and the bare FillRectangle (z16889) differ by the
        /// namespace prefix and the quotes. DrawRectangle follows the same pattern in z16829 and
        /// z16813.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6888 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Graphics.FillRectangle'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Title");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12503 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipBounds");
        /// <summary>
        /// Lower-case constructor here and capitalized Constructor (z16679) are two atoms whose
        /// texts differ only in the first letter. Method (m150) and method (m1824) form a second
        /// such pair.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11805 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6680 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Graphics.drawImage'");
        /// <summary>
        /// ToByteArray sits next to other bare member names such as ToString (m582), ToArgb (m1946)
        /// and ToInt32 (m1690). Each is an independent string with no shared To prefix object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6586 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToByteArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9680 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.MenuItem.getShortcut'");
        /// <summary>
        /// A one-character atom holding just the single quote that wraps the quoted entries
        /// elsewhere in the pool. Its text is one character long, while 'DocumentBase' in m152 is
        /// fourteen characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillPath");
        /// <summary>
        /// B is one of three one-letter uppercase atoms, with G (m1694) and R (m1692). X (m7508)
        /// and Y (z17481) are further one-letter entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("B");
        /// <summary>
        /// A one-character hyphen string, distinct from the negative integer atom m3852. The text -
        /// and the number -1 never compare equal, since one is a StringAtom and the other an
        /// IntegerAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8902 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("-");
        /// <summary>
        /// Two quoted Controls.Add paths exist. This one runs through
        /// System.Windows.Forms.ContainerControl, while z13929 runs through
        /// System.Drawing.ContainerControl. They share their end but differ in the middle segment,
        /// so they are unequal strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.ContainerControl.Controls.Add'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4672 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.SizeWE'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Component.setLocation'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUserControlInfo");
        /// <summary>
        /// Eight entries share the three-part GraphicsManager.manager prefix: SetColor,
        /// GetGraphics, SetFont, GetFont, GetBackColor, GetBrush, GetColor and GetPen.
        /// GraphicsManager.CreateGraphics (z16505) has only two parts, and bare GraphicsManager is
        /// m6496.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.SetColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18787 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("One");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7866 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.AWTEvent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Magenta");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.create'");
        /// <summary>
        /// A lower-case word atom, like property (m7562) and method (m1824). Each is stored exactly
        /// as written, so a Pascal-case spelling of the same word would need another atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SolidBrush");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6232 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.NE_RESIZE_CURSOR'");
        /// <summary>
        /// 255 is one of the integer entries; like the rest it reaches IntegerAtom as a long. No
        /// other integer in the pool lies between 12 and 1073.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(255)));
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Component.getLocationOnScreen'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TranslateGraphicsPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5992 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.toString'");
        /// <summary>
        /// GetGraphics under GraphicsManager.manager differs from the bare CreateGraphics (m2564)
        /// and from GraphicsManager.CreateGraphics (z16505). These are three unrelated strings as
        /// far as comparison goes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetGraphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hand");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Font");
        /// <summary>
        /// PointCount is bare, like GetPoints (m6798) and GetXPoints. AddPointToGraphicsPath also
        /// exists with a leading dot in z110121.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10208 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointCount");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Graphics.DrawRectangle'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.MenuShortcut.getKey'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Container");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMinimumSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14903 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToArgb");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAscent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Single");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.SizeNS'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.ContextMenu.Show'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13921 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls.SetChildIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_MenuItem");
        /// <summary>
        /// Lower-case property stands alone, with no capitalized Property atom in the pool. Method,
        /// by contrast, has both m150 and m1824.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7578 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Label.getAlignment'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cyan");
        /// <summary>
        /// LOGM, DIFF (m6092), METH (z16091) and BEHAVE (z16093) are all-capital short words. They
        /// are stored as written, and case is part of the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LOGM");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentBase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16443 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Region");
        /// <summary>
        /// System.Drawing.Color, bare Color (m1664) and java.awt.Color (z11843) are three separate
        /// atoms. The thirteen colour names from Black to Red are bare strings of their own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.HAND_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBounds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode.MultiSimple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10310 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.PopupMenu.show'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getDescent'");
        /// <summary>
        /// 1073 is a long inside its atom. It is the only integer entry between 255 and 131072.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m6094 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(1073)));
        /// <summary>
        /// start and stop (m364) are lower-case bare names, as is init (m236). None of them has a
        /// capitalized twin in the pool.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7508 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Green");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.SetFont");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1780 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DarkGray");
        /// <summary>
        /// isActive appears bare here, quoted under java.applet.Applet (m252) and quoted under
        /// System.Windows.Forms.UserControl (z1253). These are three unequal strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isActive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillRegion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12947 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.io.PrintWriter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6532 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlPaint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.Default'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1414 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6970 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.fillRoundRect'");
        /// <summary>
        /// 196608 is the largest integer in the pool. It still fits in an int, so the (long) cast
        /// only widens it before the constructor call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m9874 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(((long)(196608)));
        /// <summary>
        /// System.Void and System.void (m240) are two atoms whose texts differ only in the case of
        /// one letter. Ordinal comparison tells them apart at that character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenFileDialog");
        /// <summary>
        /// AddPointToGraphicsPath appears twice: bare here and with a leading dot in z110121. The
        /// dotted form is one character longer and does not equal this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddPointToGraphicsPath");
        /// <summary>
        /// None is a bare enum-style member name with no qualified twin in the pool, unlike
        /// MultiSimple or Sizable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16383 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.SW_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6394 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.IBeam'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1456 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Choice.getSelectedIndex'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Control");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4900 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormBorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15535 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.SW_RESIZE_CURSOR'");
        /// <summary>
        /// DropDownList and DropDownStyle (m1398) share their first eight characters but are
        /// separate strings. System.Windows.Forms.ComboBoxStyle (z11399) is a further qualified
        /// type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1400 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownList");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.MenuComponent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeWE");
        /// <summary>
        /// Bare Color is one of several short type names (Font, Size, Rectangle, Graphics) that
        /// also appear fully qualified elsewhere in the pool.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Color.getRed'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.getType'");
        /// <summary>
        /// NewParam3 and NewParam4 (m10598) are the only NewParam entries. No NewParam1 or
        /// NewParam2 atom is defined in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewParam3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inflate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110711 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RectangleSupport.SetBoundsRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10598 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewParam4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ContainerControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.CROSSHAIR_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3004 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Console");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.WaitCursor'");
        /// <summary>
        /// The quoted qualified FromArgb path here and the bare FromArgb (m1688) are separate
        /// atoms, next to ToArgb in m1946.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Color.FromArgb'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Shortcut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1667 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Button");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Color.getGreen'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.TEXT_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5886 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getHeight'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCheckBox");
        /// <summary>
        /// Java cursor accessors getPredefinedCursor, getDefaultCursor (z14685) and getType (m4714)
        /// are quoted Java Cursor paths. Their .NET Cursors counterparts are quoted under a
        /// different namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4700 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.getPredefinedCursor'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.NE_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getPreferredSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetFont");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager");
        /// <summary>
        /// System.Uri is kept as a qualified type name string. The applet document-base entries
        /// elsewhere are separate strings and do not reference this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Uri");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Color.getBlue'");
        /// <summary>
        /// The quotes make this text fourteen characters long: twelve for DocumentBase plus two
        /// quote marks. The bare DocumentBase in z1153 has twelve, so an exact comparison between
        /// them fails.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'DocumentBase'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Container.add'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Component.setVisible'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4740 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9928 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Panel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.UserControl.isActive'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetYPoints");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Label.LEFT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8402 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemHeight");
        /// <summary>
        /// SupportClass is a bare name with no dotted members in the pool. RectangleSupport appears
        /// only inside its five dotted entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16495 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SupportClass");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.MOVE_CURSOR'");
        /// <summary>
        /// A qualified static method path held without quotes, unlike most .NET method paths here.
        /// The bare DrawBorder3D is z16533 and the bare ControlPaint is m6532.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ControlPaint.DrawBorder3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillEllipse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2034 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pink");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Regular");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getMaxDecent'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Frame");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Menu.insertSeparator'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawBorder3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Border3DStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("G");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawArc");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16077 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.E_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13929 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.ContainerControl.Controls.Add'");
        /// <summary>
        /// DrawBytes is bare, with the quoted Java 'java.awt.Graphics.drawBytes' in z16581.
        /// drawChars exists only in quoted Java form (z16631).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawBytes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13571 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Component.setBounds'");
        /// <summary>
        /// getDocumentBase is bare with a lower-case g. Its quoted applet path is z1151, and the
        /// capitalized DocumentBase property name exists bare and quoted in z1153 and m152.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDocumentBase");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.IBean'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Regular");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6442 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetBackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.NW_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MenuFont");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Menu.insert'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6222 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.N_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphicsPath");
        /// <summary>
        /// Y and X (m7508) are one-letter strings. They are not numbers and share no relation with
        /// the integer atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
        /// <summary>
        /// The qualified delegate type name System.EventHandler is kept as text only. No handler is
        /// created or attached anywhere in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14079 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getAlignmentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orange");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.TEXT_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.drawString'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FileDialog.getFile'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6756 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawEllipse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Component");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_frame");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.HAND_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10550 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsEmpty");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.drawChars'");
        /// <summary>
        /// The four-letter text null, not a null reference. The field itself holds a real
        /// StringAtom after initialization, so reading z16269 never yields null unless code later
        /// assigns null to it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16741 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Control.Size'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentUICulture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110053 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Point.toString'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.RectangleF");
        /// <summary>
        /// ToInt32 and System.Convert (z11689) are stored apart. The combined call path
        /// System.Convert.ToInt32 does not exist as a single atom here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16677 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.drawImage'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7540 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12731 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focused");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1474 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.ComboBox.SelectedItem'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Enum");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Form'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4902 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowInTaskbar");
        /// <summary>
        /// ResizeControl is a bare name with no qualified or quoted twin in the pool.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResizeControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.applet.Applet.isActive'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointToScreen");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14775 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.SizeNWSE'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Graphics");
        /// <summary>
        /// The only FloatAtom in the pool. 0.7 has no exact binary form, so the stored double is
        /// the nearest representable value. A value computed as 0.1 * 7 gives 0.7000000000000001
        /// and would not compare equal to it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom z11693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom(((double)(0.7)));
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("METH");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16541 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SunkenOuter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8964 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.MenuItem.MenuItems.Add'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormBorderStyle.Sizable");
        /// <summary>
        /// System alone is one of the single-segment namespace atoms, distinct from every System.*
        /// string. Its six characters only match an exact System, not a longer qualified name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("R");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.drawBytes'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitialDirectory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Union");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19869 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.MenuShortcut.MenuShortcut'");
        /// <summary>
        /// Lower-case method differs from Method (m150) only in its first letter. The pair is kept
        /// as two atoms, and each reader must pick the casing it needs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7606 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Label");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.CreateGraphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4634 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getAscent'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10662 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ValueType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_CheckBox");
        /// <summary>
        /// The leading dot is part of the text, giving 23 characters against 22 for
        /// AddPointToGraphicsPath in z110123. .CreateGraphicsPath (m10224) uses the same dotted
        /// style.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".AddPointToGraphicsPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16535 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaisedInner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11979 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.setCursor'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Yellow");
        /// <summary>
        /// This System.void and System.Void (z151) are unequal under ordinal comparison because of
        /// the single letter v. A case-insensitive comparison would treat them as the same string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6490 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Graphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Rectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BEHAVE");
        /// <summary>
        /// temp_Container here and temp_container (z14139) differ only in the case of the C. Both
        /// exist as separate atoms, so an exact lookup finds one or the other, never both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Container");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.MenuItem.paramString'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.List.getMinimumSize'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7624 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MiddleLeft");
        /// <summary>
        /// The dotted form of CreateGraphicsPath. The bare z16773 lacks the leading dot, so the two
        /// strings are unequal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".CreateGraphicsPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("White");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.Cross'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.IContainer");
        /// <summary>
        /// DIFF is one of the all-capital short entries with LOGM, METH and BEHAVE, stored as
        /// written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6092 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DIFF");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m192 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CultureInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MainMenu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Color");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.SystemException");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndices");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetBrush");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Italic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16685 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsUnit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Graphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Menu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Bitmap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RectangleSupport.ReshapeRectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.SizeAll'");
        /// <summary>
        /// System.String, bare String (m1428) and java.lang.String (m880) are three atoms. String
        /// is also a suffix of the other two texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsVisible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2478 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14647 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursor'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.FileDialog.FileName'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.MenuItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.S_RESIZE_CURSOR'");
        /// <summary>
        /// IntersectClip and SetClip (z16497) are bare Graphics-style names. ClipBounds (z17009)
        /// adds a third related string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6458 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntersectClip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursors.Hand'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7566 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MiddleCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Choice.getSelectedItem'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RectangleSupport.AddPointToRectangle");
        /// <summary>
        /// This unquoted form of the Form type name and the quoted 'System.Windows.Forms.Form'
        /// (z16009) differ by the two quote characters, so they are not equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14861 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2368 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformLayout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCheckBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizableToolWindow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shortcut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Component.setSize'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Blue");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sizable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Rectangle");
        /// <summary>
        /// The lower-case c variant of temp_Container (m3848). Like every other entry, the text is
        /// compared as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_container");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1740 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Color.Color'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionMode.One");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Modal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getAlignmentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormBorderStyle.SizableToolWindow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9246 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.MenuBar.remove'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2004 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LightGray");
        /// <summary>
        /// Pixel and GraphicsUnit (z16685) are separate bare names. The pool has no combined
        /// GraphicsUnit.Pixel string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6686 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pixel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7882 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Event");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.SE_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Size.ToString'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2044 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Red");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17035 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rectangle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16797 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawLines");
        /// <summary>
        /// Truncate is a bare method name with no qualified counterpart here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7008 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Truncate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentDirectory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110223 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Polygon.Polygon'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16281 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.S_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.DEFAULT_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110537 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntersectsWith");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetPen");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Menu");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Shortcut");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6414 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.WAIT_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.CheckboxGroup");
        /// <summary>
        /// getDefaultCursor is quoted with the java.awt.Cursor prefix. DEFAULT_CURSOR has its own
        /// quoted Cursor and Frame entries (z14659 and m6052).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14685 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.getDefaultCursor'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z110067 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPoints");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11945 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Color.getRGB'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMaximunSize");
        /// <summary>
        /// The qualified UserControl type name. Its quoted member path for isActive in z1253 is a
        /// different string that starts with a quote mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.UserControl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15305 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_file_dialog");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Bold");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3572 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Control.Bounds'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.N_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Graphics");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromArgb");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hide");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1458 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Frame.SE_RESIZE_CURSOR'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7646 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Label.RIGHT'");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16683 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawImage");
        /// <summary>
        /// The last entry is built the same way as all the others. A new atom can go anywhere in
        /// the class, since no initializer reads another field, but its field name must not collide
        /// with an existing one such as z16887.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Graphics.fill3DRect'");
	}	
}
