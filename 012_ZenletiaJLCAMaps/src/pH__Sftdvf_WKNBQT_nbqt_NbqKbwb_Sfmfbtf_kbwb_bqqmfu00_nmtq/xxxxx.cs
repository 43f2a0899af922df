/*
 * Table of constant atoms: thirty-one StringAtom fields and one IntegerAtom, each made with new at
 * type initialization from a literal, so every field refers to its own instance. No initializer
 * reads another field. The strings include dotted names, single name segments and short
 * method-like names, and some texts appear both with and without enclosing single quotes.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bqqmfu00_nmtq
{
	
	/// <summary>
	/// Only public static, non-readonly fields; no methods or instance state.
	/// </summary>
	public class xxxxx
	{	
		/// <summary>
		/// m240 (System.void) and z151 (System.Void) differ only in the case of one letter and are
		/// separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.void");
		/// <summary>
		/// m192 pairs with other undotted segments such as z1191 (Globalization), z1193
		/// (CurrentUICulture), m132 (System), z1133 (IO), m134 (Directory) and z1135
		/// (GetCurrentDirectory); none is joined to another here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m192 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CultureInfo");
		/// <summary>
		/// The only IntegerAtom in the class, built from the long literal 2L rather than an int.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
		/// <summary>
		/// getDocumentBase, DocumentBase (z1153) and 'DocumentBase' (m152) are three different
		/// texts. The first is lower camel case, and the last carries the quote marks inside the
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m156 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDocumentBase");
		/// <summary>
		/// m88, z1303 and m220 are capitalized names, unlike the lower camel case of z1207 and
		/// z1169.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m88 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUserControlInfo");
		/// <summary>
		/// m258, z1173, z151, z193, z113 and z1131 hold dotted System. names; m240 is the
		/// lower-case variant.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResizeControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1191 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Globalization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.UserControl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("isActive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		/// <summary>
		/// m364, m236 and m350 hold the lower-case texts stop, init and start; m254 holds isActive
		/// in camel case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetParameterInfo");
		/// <summary>
		/// The single quotes are characters of the text itself, so this atom's text is not equal to
		/// that of z1153.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'DocumentBase'");
		/// <summary>
		/// z1151, z1253 and m252 likewise wrap a dotted name in single quotes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1151 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.applet.Applet.getDocumentBase'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m236 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurrentDirectory");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.UserControl.isActive'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Uri");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DocumentBase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.applet.Applet.isActive'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1193 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentUICulture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getParameter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getImage");
		/// <summary>
		/// Last entry; field order follows no sort, so a new field can go anywhere without changing
		/// any other value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("start");		
	}
}
