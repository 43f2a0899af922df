/*
 * Builds a fixed table of parser atoms so that other code can reuse shared StringAtom, IntegerAtom
 * and FloatAtom values through public static fields instead of constructing new ones. The static
 * constructor creates each atom from a literal and stores it, and the runtime runs that
 * constructor once, before the first access to any static member of xxxxx. The strings mix Java
 * type and member names, Windows Forms and System.Drawing names, bare member names, and names
 * wrapped in single quotes, so closely related text ends up in several distinct atoms. No code in
 * this class reads or changes an atom after the constructor has run.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu00_nmtq
{
	using System;
	/// <summary>
	/// Every member is public and static, so one set of atoms exists per application domain and
	/// every caller sees the same instances. The class can still be instantiated, but an instance
	/// carries no state of its own.
	/// </summary>
	public class xxxxx
	{
		/// <summary>
		/// Fields are declared in the same order that the static constructor assigns them, with
		/// m4140 first and z11687 last, so a field's position in this list also locates its
		/// assignment. Keeping the two orders in step makes a missing or extra assignment easy to
		/// spot when atoms are added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4140;

		/// <summary>
		/// Six fields in the table are IntegerAtom, holding 1, 12, -1, 2, 0 and 255. One field,
		/// z11693, is a FloatAtom, and every other field is a StringAtom. Code that reads a field
		/// by name must expect the atom type declared here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m984;

		/// <summary>
		/// z13921, z1983 and m988 hold three spellings of the root object type as separate atoms:
		/// the Java full name, the .NET full name and the bare word Object. Equal-looking meanings
		/// therefore never share an instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13921;

		/// <summary>
		/// Other form text is spread over several atoms: z14899 holds the property name
		/// FormBorderStyle, m4900 the full FormBorderStyle type, z14901 and m5064 two bare
		/// tool-window style names, m5020 the fully qualified SizableToolWindow, and m4898 the name
		/// temp_Form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14861;

		/// <summary>
		/// Fourteen java.awt.Cursor constants appear in quoted form in this table. Besides MOVE,
		/// they cover HAND, TEXT, WAIT, CROSSHAIR, DEFAULT and the eight resize directions N, NE,
		/// E, SE, S, SW, W and NW, each in its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4738;

		/// <summary>
		/// The table holds thirteen bare color names: DarkGray, Blue, Pink, Yellow, Red, Green,
		/// Gray, White, Cyan, LightGray, Orange, Magenta and Black. The type-level color names sit
		/// apart, in z11843, z11653 and m1664.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1780;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14901;

		/// <summary>
		/// Three separate atoms hold the pieces of the combo box style: this bare enum member, the
		/// enum type's full name in z11399 and the property name DropDownStyle in m1398. None of
		/// them is one joined dotted string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1400;

		/// <summary>
		/// The names used to show or hide a window are also separate atoms: Show in z15097, Hide in
		/// z12757 and Modal in m5006.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5462;

		/// <summary>
		/// Holds 12. Nothing in this class ties the number to any other atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m5510;

		/// <summary>
		/// Holds minus one, the only negative number in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3852;

		/// <summary>
		/// The table holds ten quoted System.Windows.Forms.Cursors names: Hand, WaitCursor,
		/// Default, Cross, SizeAll, SizeWE, SizeNESW, SizeNS, IBean and SizeNWSE. There are
		/// fourteen quoted Java cursor constants, so the two quoted sets differ in size. Four of
		/// the .NET Size names carry two compass points each, while eight of the Java constants
		/// carry one or two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14727;

		/// <summary>
		/// Holds 2.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1225;

		/// <summary>
		/// The bare Cursors member names are SizeAll, WaitCursor, Cross, SizeNWSE, Hand, SizeNESW,
		/// SizeNS, Default, IBeam and SizeWE. The bare type names Cursors and Cursor are in m4634
		/// and z12505.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4740;

		/// <summary>
		/// The only image type name in the table. The bare Java-style member name getImage sits in
		/// z1169.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173;

		/// <summary>
		/// Holds 0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1989;

		/// <summary>
		/// Full .NET names of simple types are each stored once: System.Boolean here, System.Int32
		/// in m3850, System.Single in m4064, System.String in z193 and System.IntPtr in m2504. Two
		/// void spellings, System.Void and System.void, are also present.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m258;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12123;

		/// <summary>
		/// This is one of fourteen temp_ names: temp_Form, temp_array, temp_ComboBox, temp_Point,
		/// temp_file_dialog, temp_Cursor, temp_Control, temp_container, temp_Int, temp_MenuItem,
		/// temp_Button, temp_Container, temp_CheckBox and temp_Color. Two of them, temp_container
		/// and temp_Container, differ only in the case of one letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4898;

		/// <summary>
		/// The selection names come in three forms. The Java Choice getters are quoted here and in
		/// z11473. The quoted .NET ComboBox properties are in z11457 and m1474, and the bare
		/// property names SelectedIndex and SelectedItem are in m1458 and z11475.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1456;

		/// <summary>
		/// The Java and .NET color type names are separate atoms, z11843 and z11653. The quoted
		/// Java Color getters getRed, getGreen, getBlue and getRGB sit in z11931, m1904, z11825 and
		/// z11945.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11843;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14065;

		/// <summary>
		/// Single-letter color component names are stored individually: R in m1692, G in m1694 and
		/// B here. FromArgb and ToArgb are in m1688 and m1946.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11695;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15201;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14685;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4852;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2798;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m980;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11675;

		/// <summary>
		/// Namespace segments are kept one per atom: System in m132, Windows here, Forms in z14633,
		/// Drawing in z11663, Globalization in z1191 and IO in z1133. The same segments also appear
		/// inside longer dotted atoms, which are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4632;

		/// <summary>
		/// Quoted Control properties are spread over four atoms: Size here, Location in z13661,
		/// Visible in m3722 and Bounds in m3572. The quoted Java Component setters setSize,
		/// setLocation, setVisible and setBounds are in z13697, m3660, z13721 and z13571.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3698;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2034;

		/// <summary>
		/// The bare collection member names are Add, RemoveAt, Insert, Clear, Count, Contains,
		/// Remove and CopyTo, and the collection names Items and Controls sit in m1346 and m1070.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071;

		/// <summary>
		/// The member part of this atom repeats the class name, the same Type.Type shape used by
		/// the quoted Cursor.Cursor text in m4646.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1740;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1692;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11577;

		/// <summary>
		/// File dialog text is spread out: InitialDirectory is in z15325, OpenFileDialog in z15309,
		/// the full type name in m5266, the quoted Java getFile in z15339 and temp_file_dialog in
		/// z15305.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15341;

		/// <summary>
		/// Console output names sit beside this atom: Console in m3004, with the two Java stream
		/// type names java.io.PrintWriter and java.io.PrintStream in z12947 and z12919.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12931;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5020;

		/// <summary>
		/// The culture text is split into CultureInfo here, CurrentUICulture in z1193 and the
		/// namespace segment Globalization in z1191.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m192;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4660;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11397;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2090;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2044;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4762;

		/// <summary>
		/// Screen-position names are separate atoms: the quoted Java getLocationOnScreen here,
		/// PointToScreen in z12605, GetChildAtPoint in m2480 and temp_Point in m2478.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2602;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14853;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1968;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15189;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11805;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2480;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14079;

		/// <summary>
		/// getAlignmentX and getAlignmentY start with a lower-case letter, as do the other
		/// Java-style bare names such as getParameter and getDocumentBase. Text comparison with the
		/// capitalised .NET names therefore treats them as different strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1504;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14063;

		/// <summary>
		/// Combo box type name. Its temp_ name is z11397 and its style enum type is z11399.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11333;

		/// <summary>
		/// GetUserControlInfo here and GetParameterInfo in m220 are bare method names. The
		/// UserControl type name is in z113.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12561;

		/// <summary>
		/// Three atoms differ by word or case: constructor here, Method in m150 and method in
		/// m1824. Any comparison that is sensitive to case sees Method and method as two different
		/// strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11739;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2564;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2642;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14899;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1983;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2478;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2588;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14903;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14597;

		/// <summary>
		/// Quoted Java FontMetrics names include getMaxAscent, getDescent, getHeight,
		/// getMaxDescent, getAscent and toString. The bare .NET-style GetAscent, GetDescent and
		/// GetHeight are in m5844, m5860 and z15887.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15925;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12695;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11457;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5858;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3844;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11689;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m132;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2692;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1153;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1958;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14633;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m988;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2836;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14631;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5706;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12605;

		/// <summary>
		/// Unlike the other temp_ names, which end in a capitalised type word, this one is lower
		/// case with an extra underscore.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15305;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2438;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4750;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12655;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4634;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3864;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14819;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3502;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m952;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5704;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4646;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1713;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5860;

		/// <summary>
		/// Size names appear in two styles: lower-case minimumSize and preferredSize in m4356 and
		/// z14421, and getter forms getMinimumSize, getPreferredSize and getMaximunSize in z14205,
		/// z14219 and z14191.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4356;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11825;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15681;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1904;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1667;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14739;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151;

		/// <summary>
		/// The Panel type name here and the bare Panel in m1118 are two atoms with different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1951;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11653;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11399;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4776;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1594;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1664;

		/// <summary>
		/// isActive appears bare here and in two quoted forms, one under java.applet.Applet in m252
		/// and one under System.Windows.Forms.UserControl in z1253.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4726;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4672;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2502;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2224;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m642;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2328;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14635;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1414;

		/// <summary>
		/// Directory and the bare GetCurrentDirectory in z1135 are separate atoms, and IO, the
		/// namespace segment, is in z1133.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14191;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11663;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2080;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14763;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4700;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661;

		/// <summary>
		/// The string type has three atoms: java.lang.String here, System.String in z193 and the
		/// bare String in m1428.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m880;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2504;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1118;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2604;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12275;

		/// <summary>
		/// The bare names init, start and stop are in this atom, m350 and m364.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5618;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14139;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4924;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13847;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12479;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14841;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15339;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5656;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11757;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14829;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2098;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15887;

		/// <summary>
		/// The bare property name. The quoted .NET form with its ComboBox prefix is a different
		/// string in z11457.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1458;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2546;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11229;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13853;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15953;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13929;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2368;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1705;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4064;

		/// <summary>
		/// Holds 255, the largest integer in the table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11743;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15325;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4764;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13467;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4900;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5266;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m892;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5886;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15495;

		/// <summary>
		/// Conversion text sits in z11689 (System.Convert) and m1690 (ToInt32), and temp_Int is in
		/// z13847.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3850;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1688;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14421;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11473;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14671;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4370;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z151;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14751;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15309;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4630;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2518;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3848;

		/// <summary>
		/// Check box text is spread over several atoms: SetCheckBox here, CreateCheckBox in z1905,
		/// Checked in z1931, the .NET type in z1845, the Java CheckboxGroup type in m892 and
		/// temp_CheckBox in m930.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15097;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4752;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14661;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3660;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1474;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2004;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13845;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5006;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2024;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3004;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3722;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4714;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2014;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14831;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14647;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14205;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15669;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1207;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5152;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12565;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1560;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14851;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12505;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5190;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14219;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15705;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15939;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1428;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1931;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5842;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12823;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4774;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12757;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15643;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11931;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1135;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5844;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11747;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15535;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12503;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14659;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13697;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1845;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1946;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5992;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5496;

		/// <summary>
		/// The only FloatAtom in the table. Its value is set in the static constructor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom z11693;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4728;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4902;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m930;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1192;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3170;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4830;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1169;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1690;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12947;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3572;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5064;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15549;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1070;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12227;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12919;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12521;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5306;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4080;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14775;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1133;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m350;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1905;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11665;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12731;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14809;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13571;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11979;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14799;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5340;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m582;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14673;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1694;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11475;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m956;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13721;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11945;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14881;

		/// <summary>
		/// This is the last field declared and also the last one the static constructor assigns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11687;

		/// <summary>
		/// Runs once per application domain, before the first access to any static member of xxxxx.
		/// Because the class declares an explicit static constructor, the runtime may not run this
		/// code earlier than that first access. If any atom constructor throws, the type fails to
		/// initialize, and every later access to xxxxx throws TypeInitializationException.
		/// </summary>
		static xxxxx()
		{
			// None of these assignments reads another field, so their order does not affect any
			// value. The order only mirrors the declarations above.
			xxxxx.m4140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");
			xxxxx.m984 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
			xxxxx.z13921 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Object");
			xxxxx.z14861 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
			// In a regular C# string, \' is just an apostrophe, so this text starts and ends with
			// one. The 27 characters of java.awt.Cursor.MOVE_CURSOR plus the two quotes give 29
			// characters. A quoted atom and a bare atom with the same inner name are therefore
			// different strings.
			xxxxx.m4738 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.MOVE_CURSOR\'");
			xxxxx.m1780 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DarkGray");
			xxxxx.z14901 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizableToolWindow");
			xxxxx.m1400 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownList");
			xxxxx.m5462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowDialog");
			xxxxx.m5510 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);
			// The parentheses only group the unary minus, so the value passed is -1.
			xxxxx.m3852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((-1));
			xxxxx.z14727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.Hand\'");
			xxxxx.z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
			xxxxx.m4740 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeAll");
			xxxxx.z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
			xxxxx.z1989 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
			xxxxx.m258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Boolean");
			xxxxx.m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
			xxxxx.z12123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ContextMenu");
			xxxxx.m4898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Form");
			xxxxx.m1456 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Choice.getSelectedIndex\'");
			xxxxx.z11843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Color");
			xxxxx.z14065 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
			xxxxx.z11695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("B");
			xxxxx.z15201 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
			xxxxx.z14685 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.getDefaultCursor\'");
			xxxxx.m4852 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.WaitCursor\'");
			xxxxx.m2798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Invalidate");
			xxxxx.m980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_array");
			xxxxx.z11675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Blue");
			xxxxx.m4632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
			xxxxx.m3698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Control.Size\'");
			xxxxx.m2034 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pink");
			xxxxx.z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
			xxxxx.m1740 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Color.Color\'");
			xxxxx.m1692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("R");
			xxxxx.z11577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
			xxxxx.z15341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");
			xxxxx.z12931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
			// The last segment of this dotted name equals the whole text of z14901. Code that
			// splits the name must be compared against the bare atom, not this one.
			xxxxx.m5020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormBorderStyle.SizableToolWindow");
			xxxxx.m192 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CultureInfo");
			xxxxx.m4660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.Default\'");
			xxxxx.z11397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_ComboBox");
			xxxxx.m2090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Yellow");
			xxxxx.m2044 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Red");
			xxxxx.m4762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.NE_RESIZE_CURSOR\'");
			xxxxx.m2602 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Component.getLocationOnScreen\'");
			xxxxx.z14853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WaitCursor");
			xxxxx.m1968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Green");
			xxxxx.z15189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Dimension.toString\'");
			xxxxx.z11805 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
			xxxxx.m2480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChildAtPoint");
			xxxxx.z14079 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getAlignmentY");
			xxxxx.m1504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
			xxxxx.z14063 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getAlignmentX");
			xxxxx.z11333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBox");
			xxxxx.m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUserControlInfo");
			// This dotted text is kept whole in one atom, unlike namespaces, which are also split
			// into single-segment atoms. Related names are CreateGraphics in m2564,
			// System.Drawing.Graphics in z12565 and java.awt.Graphics in m3170.
			xxxxx.z12561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetGraphics");
			xxxxx.z11739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("constructor");
			xxxxx.m2564 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphics");
			xxxxx.m2642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
			xxxxx.z14899 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormBorderStyle");
			xxxxx.z1983 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
			xxxxx.m2478 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Point");
			xxxxx.m2588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
			xxxxx.z14903 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Owner");
			xxxxx.z14597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validate");
			xxxxx.z15925 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.getMaxAscent\'");
			xxxxx.z12695 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
			xxxxx.z11457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.ComboBox.SelectedIndex\'");
			xxxxx.m5858 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.getDescent\'");
			xxxxx.m3844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Container.add\'");
			xxxxx.z11689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert");
			xxxxx.m132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
			xxxxx.m2692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
			xxxxx.z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentBase");
			xxxxx.m1958 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Gray");
			xxxxx.z14633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
			xxxxx.m988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
			xxxxx.m2836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
			xxxxx.z14631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.Cross\'");
			xxxxx.m5706 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Regular");
			xxxxx.z12605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PointToScreen");
			xxxxx.z15305 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_file_dialog");
			xxxxx.m2438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
			xxxxx.m4750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.N_RESIZE_CURSOR\'");
			xxxxx.z12655 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ContainerControl");
			xxxxx.m4634 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursors");
			xxxxx.m3864 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Component");
			xxxxx.z14819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.SW_RESIZE_CURSOR\'");
			xxxxx.m3502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
			xxxxx.m952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Container");
			xxxxx.m5704 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Font.Plain\'");
			xxxxx.m4646 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.Cursor\'");
			xxxxx.z1713 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
			xxxxx.m5860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDescent");
			xxxxx.m4356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("minimumSize");
			xxxxx.z11825 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Color.getBlue\'");
			xxxxx.z15681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Italic");
			xxxxx.m1904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Color.getGreen\'");
			xxxxx.z1667 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Button");
			// System.void and the System.Void in z151 differ only in the case of the first letter
			// after the dot, so they are two distinct atoms.
			xxxxx.m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.void");
			xxxxx.m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownStyle");
			xxxxx.z14739 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.SizeAll\'");
			xxxxx.z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.applet.Applet.getDocumentBase\'");
			xxxxx.z1951 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
			xxxxx.z11653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color");
			xxxxx.z11399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ComboBoxStyle");
			xxxxx.m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
			xxxxx.m4776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeNWSE");
			xxxxx.m1594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
			xxxxx.z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Uri");
			xxxxx.m1664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
			xxxxx.m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isActive");
			xxxxx.m4726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.HAND_CURSOR\'");
			xxxxx.m4672 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.SizeWE\'");
			xxxxx.m2502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Cursor");
			xxxxx.m2224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bounds");
			xxxxx.m642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Exception");
			xxxxx.m2328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
			xxxxx.z14635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cross");
			xxxxx.m1414 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
			xxxxx.m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");
			xxxxx.z14191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMaximunSize");
			xxxxx.z11663 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
			xxxxx.m2080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("White");
			xxxxx.z14763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.SizeNESW\'");
			xxxxx.m4700 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.getPredefinedCursor\'");
			xxxxx.z13661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Control.Location\'");
			xxxxx.m880 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
			xxxxx.z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentUICulture");
			xxxxx.m2504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IntPtr");
			xxxxx.m1118 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panel");
			xxxxx.m2604 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Control");
			xxxxx.z12275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Contains");
			xxxxx.m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("init");
			xxxxx.m5618 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");
			xxxxx.z14139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_container");
			xxxxx.m1346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
			xxxxx.m4924 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Frame");
			xxxxx.z13847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Int");
			xxxxx.m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.applet.Applet.isActive\'");
			xxxxx.z12479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
			// DocumentBase appears bare in z1153 and quoted here. The quoted Java getter is in
			// z1151, the bare getDocumentBase in m156, and the .NET Uri type name in z1131.
			xxxxx.m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'DocumentBase\'");
			xxxxx.z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Globalization");
			xxxxx.z14841 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.W_RESIZE_CURSOR\'");
			xxxxx.z15339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FileDialog.getFile\'");
			xxxxx.m5656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Italic");
			xxxxx.z11757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cyan");
			xxxxx.z14829 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.TEXT_CURSOR\'");
			xxxxx.m2098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Control");
			xxxxx.z15887 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHeight");
			xxxxx.m1458 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedIndex");
			xxxxx.m2546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
			xxxxx.z11229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_MenuItem");
			// Holds two dotted segments in one atom. The bare Controls is stored separately in
			// m1070.
			xxxxx.z13853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls.SetChildIndex");
			xxxxx.z15953 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.getMaxDescent\'");
			// This text and z13845 differ only in the namespace part, System.Drawing against
			// System.Windows.Forms, before ContainerControl.Controls.Add. The quoted Java
			// Container.add is in m3844.
			xxxxx.z13929 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Drawing.ContainerControl.Controls.Add\'");
			xxxxx.m2368 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformLayout");
			xxxxx.z1705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Button");
			xxxxx.m4064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Single");
			// 255 is the largest of the six integers; the others are -1, 0, 1, 2 and 12.
			xxxxx.z11743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(255);
			xxxxx.z15325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitialDirectory");
			xxxxx.m4764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeNESW");
			xxxxx.z13467 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
			xxxxx.m4900 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FormBorderStyle");
			xxxxx.m5266 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.OpenFileDialog");
			xxxxx.m892 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.CheckboxGroup");
			xxxxx.m5886 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.getHeight\'");
			xxxxx.z15495 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontStyle");
			xxxxx.m3850 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int32");
			xxxxx.m1688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromArgb");
			xxxxx.m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetParameterInfo");
			xxxxx.z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.UserControl");
			xxxxx.z14421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("preferredSize");
			xxxxx.z11473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Choice.getSelectedItem\'");
			xxxxx.z14671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.E_RESIZE_CURSOR\'");
			xxxxx.m4370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OnPaint");
			xxxxx.z151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
			xxxxx.z14751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.SizeNS\'");
			xxxxx.z15309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenFileDialog");
			xxxxx.m4630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.CROSSHAIR_CURSOR\'");
			xxxxx.m2518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
			xxxxx.m3848 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Container");
			xxxxx.z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetCheckBox");
			xxxxx.z15097 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Show");
			xxxxx.m4752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeNS");
			xxxxx.z14661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
			xxxxx.m3660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Component.setLocation\'");
			xxxxx.m1474 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.ComboBox.SelectedItem\'");
			xxxxx.m2004 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LightGray");
			xxxxx.z13845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.ContainerControl.Controls.Add\'");
			xxxxx.m5006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Modal");
			xxxxx.m2024 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orange");
			xxxxx.m3004 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Console");
			xxxxx.m3722 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Control.Visible\'");
			xxxxx.m4714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.getType\'");
			xxxxx.m2014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Magenta");
			xxxxx.z14831 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IBeam");
			xxxxx.z14647 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursor\'");
			xxxxx.z14205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getMinimumSize");
			// Font style text comes in four forms. The full names Regular, Bold and Italic are in
			// this atom, z15643 and m5656. The quoted Regular is in z15705 and the quoted Java
			// Plain in m5704, and the bare Regular, Bold and Italic are in m5706, m5496 and
			// z15681.
			xxxxx.z15669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Regular");
			xxxxx.z1207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameter");
			xxxxx.m5152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
			xxxxx.z12565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Graphics");
			xxxxx.m1560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
			xxxxx.z14851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.WAIT_CURSOR\'");
			xxxxx.z12505 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
			xxxxx.m5190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Drawing.Size.ToString\'");
			xxxxx.z14219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getPreferredSize");
			xxxxx.z15705 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Drawing.FontStyle.Regular\'");
			xxxxx.z15939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.getMaxDecent\'");
			xxxxx.m1428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
			xxxxx.z1931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
			xxxxx.m5842 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.getAscent\'");
			xxxxx.z12823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CanFocus");
			xxxxx.m4774 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.NW_RESIZE_CURSOR\'");
			xxxxx.m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
			xxxxx.z12757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hide");
			xxxxx.z15643 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle.Bold");
			xxxxx.z11931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Color.getRed\'");
			xxxxx.z1135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentDirectory");
			xxxxx.m5844 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAscent");
			xxxxx.z11747 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Drawing.Color.FromArgb\'");
			xxxxx.z15535 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle");
			xxxxx.z12503 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
			xxxxx.z14659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.DEFAULT_CURSOR\'");
			xxxxx.m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stop");
			xxxxx.z13697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Component.setSize\'");
			xxxxx.z1845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
			xxxxx.m1946 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToArgb");
			xxxxx.z193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
			xxxxx.m5992 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.FontMetrics.toString\'");
			xxxxx.m5496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bold");
			// 0.7 is a double literal, and C# has no implicit conversion from double to float, so
			// the FloatAtom constructor must accept a double argument. The stored double is the
			// nearest binary value, slightly below 0.7.
			xxxxx.z11693 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom(0.7);
			xxxxx.m4728 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hand");
			xxxxx.m4902 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowInTaskbar");
			xxxxx.m930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_CheckBox");
			xxxxx.m1192 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MenuItem");
			xxxxx.m3170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Graphics");
			xxxxx.m4830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.IBean\'");
			xxxxx.m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDocumentBase");
			xxxxx.z1169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getImage");
			xxxxx.m1690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
			xxxxx.z12947 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.io.PrintWriter");
			xxxxx.m3572 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Control.Bounds\'");
			xxxxx.m5064 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedToolWindow");
			xxxxx.z15549 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontFamily");
			xxxxx.m1070 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
			xxxxx.z12227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Rectangle");
			xxxxx.z12919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.io.PrintStream");
			xxxxx.z12521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Font");
			xxxxx.m5306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Title");
			xxxxx.m4080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
			xxxxx.z14775 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.Cursors.SizeNWSE\'");
			xxxxx.z1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
			xxxxx.m350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("start");
			xxxxx.z1905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateCheckBox");
			xxxxx.z11665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Black");
			xxxxx.z12731 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focused");
			xxxxx.z14809 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.SE_RESIZE_CURSOR\'");
			xxxxx.z13571 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Component.setBounds\'");
			xxxxx.z11979 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
			xxxxx.z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResizeControl");
			xxxxx.z14799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Cursor.S_RESIZE_CURSOR\'");
			// The quoted .NET FileName path here and the quoted Java getFile in z15339 are the two
			// file-name accessor strings. The bare FileName is in z15341.
			xxxxx.m5340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.FileDialog.FileName\'");
			xxxxx.m582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
			xxxxx.z14673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeWE");
			xxxxx.m1694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("G");
			xxxxx.z11475 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectedItem");
			xxxxx.m956 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.ComponentModel.IContainer");
			xxxxx.z13721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Component.setVisible\'");
			xxxxx.z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'System.Windows.Forms.UserControl.isActive\'");
			xxxxx.z11945 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\'java.awt.Color.getRGB\'");
			xxxxx.z14881 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Dialog");
			// This last assignment completes the table. Any field added later needs a matching
			// line here, or it stays null after the static constructor runs.
			xxxxx.z11687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Color");
		}
	}
}
