/*
 * Holds a set of preconstructed atoms from the s-expression atoms namespace: StringAtom objects
 * for fixed text such as dotted type names, member names, field names and quoted names, and
 * IntegerAtom objects for a few whole numbers. Each member is a public static field with an
 * initializer, so the atoms are created once, no later than the first access to any of these
 * fields, and are then shared by every reader. Nothing in the class reads, combines or changes
 * them; other code reaches each atom only by its field name. The names give no hint of the values,
 * so a value has to be read at its declaration.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn01_nmtq
{
	/// <summary>
	/// Has no constructor, method or instance member, only static fields. Their initializers run in
	/// the order written, and no initializer reads another field, so moving a declaration or adding
	/// a new one leaves every existing value unchanged. Because nothing is created per instance,
	/// each read of a given field returns the same atom object until something assigns a new one.
	/// </summary>
	public class xxxxx
	{
		/// <summary>
		/// Like every field here, this one is public and static but not readonly, so one assignment
		/// from any other code would swap the atom for all later readers at once. The string passed
		/// to the constructor is the whole content of the atom, and the field name is not derived
		/// from it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToFloatArray");
		/// <summary>
		/// Unlike the plain names near it, this text begins and ends with a single quote character,
		/// and both quotes are stored as part of the atom's value. A comparison against the same
		/// dotted name without the quotes would therefore not match. Many later fields use the same
		/// quoted form, for example z113427, m3638 and m20312.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.MenuBarX.MenuBarX'");
		/// <summary>
		/// Holds the fully qualified name of the root object type. The short form 'Object' is a
		/// separate atom at m17088, so the two are distinct values even though in C# they name the
		/// same type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4976 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Object");
		/// <summary>
		/// First of the IntegerAtom fields. Every integer literal passed to that constructor in
		/// this class has the L suffix, so it reaches the constructor as a 64-bit long. Taken
		/// together, the integer atoms hold each whole number from 0 to 16 exactly once, plus -1,
		/// 127, 255 and 3840. Field names do not follow value order: m392 holds 1, z118675 holds 2
		/// and this field holds 3.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m18686 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		/// <summary>
		/// One of four quoted names that end in the lower-case words domain, flags, user and
		/// password (z113427, z113461, z113547, z113491). The same four words with capital first
		/// letters, under a different quoted prefix, sit at m13428, m13462, m13548 and m13492. Each
		/// spelling is therefore its own atom, and text in one case form does not equal the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.COAUTHIDENTITY.domain'");
		/// <summary>
		/// Holds 5. The small integers 0 through 16 are spread through the class in no numeric
		/// order, so when a given number is needed, searching for its literal, for example 5L, is
		/// more reliable than guessing a field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z118707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m18718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z118729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
		/// <summary>
		/// This text, joined to the '.' atom z17483 and then to the word GetBytes, gives exactly
		/// the text of m17588. No plain 'GetBytes' atom exists here, while the other eight Get
		/// names (GetBooleans, GetChars, GetDoubles, GetFloats, GetInts, GetShorts, GetStrings,
		/// GetVariants) are stored without a prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SafeArraySupport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3968 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9L);
		/// <summary>
		/// Plain method name, without any type prefix. The quoted atoms m4496 and z14497 hold
		/// longer dotted names that end in 'equals' and 'Equals'. Those three values differ in both
		/// case and quoting, so none of them equals another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4498 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Equals");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m18622 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11L);
		/// <summary>
		/// Seven values share the 'RegionManager.' prefix: GetOR, GetAND (z14327), GetXOR (z14779)
		/// and GetDIFF (z14439), plus intersectInteger (z14561), CombineRegion (m4356) and
		/// CreateRegion (m4658). The prefix is part of each atom's text, so a search for the bare
		/// word after the dot, such as GetOR, does not equal any of these atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.GetOR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsVisible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z118653 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15328 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReleaseBoundObjects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Inverse");
		/// <summary>
		/// In every value of the form winX_Fields.NAME in this class, the letter after 'win' is the
		/// first letter of the name after the dot. For example, winc goes with CC_PIE and
		/// CURVECAPS, winl with LINECAPS and LC_POLYLINE, and wint with TEXTCAPS and TC_RA_ABLE. A
		/// new value added in this style would follow the same pairing, for example a name starting
		/// with R under winr_Fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_PIE");
		/// <summary>
		/// Both 'winl_Fields.LINECAPS' and the winl names that start with LC_ (m5960, z15931,
		/// m5970, m5980, m5990, m6000, z15941) fit the rule that the prefix letter matches the
		/// first letter after the dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15721 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LINECAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarshalInterface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z18527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(16L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObjectParam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CURVECAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m18664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SaveCompleted");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13L);
		/// <summary>
		/// Several values share the 'temp_' prefix followed by a type name, for example
		/// temp_IUnknown here, temp_IMoniker (m15686), temp_Stream (z116799) and temp_Guid
		/// (z115437). The prefix is stored in the text, and the part after it keeps its own case,
		/// as with the lower-case temp_long (m16174) and temp_int (m16210).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16066 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_IUnknown");
		/// <summary>
		/// Holds 1, the smallest positive value among the integer atoms. Since every field is
		/// reassignable and shared, changing this atom's value from other code would change it for
		/// every reader of m392, not just one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m392 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3638 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_BUMP'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsSystemMoniker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z17095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18052 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7906 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12723 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.TextureBrush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15686 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_IMoniker");
		/// <summary>
		/// One of a group of quoted names ending in Variant followed by a type word, for example
		/// VariantNull (m20356), VariantArray (m20212), VariantInt (z120345) and VariantString
		/// (z120389). They are separate from the unquoted VT_ atoms such as VT_EMPTY (z120313), so
		/// no quoted Variant atom equals a VT_ atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantEmpty'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z118675 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wine_Fields.EDGE_RAISED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetFloats");
		/// <summary>
		/// Single upper-case letter. Its partner 'Y' is at z14617, and the offset pair 'OffsetX'
		/// and 'OffsetY' at m8134 and z18135 are separate atoms, so X does not equal OffsetX even
		/// though one text is contained in the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("X");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accSelect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m7486 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawArc");
		/// <summary>
		/// Holds -1, the only negative integer atom here. The literal -1L passes the long value
		/// minus one to the constructor, so the atom holds a signed value and not a large unsigned
		/// number.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z17463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116903 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Revert");
		/// <summary>
		/// Full names of the 64-bit integer type here and the 32-bit one at z116211. Both keep the
		/// 'System.' prefix, whereas 'temp_long' and 'temp_int' elsewhere carry the C# keyword
		/// spellings; text in one style never equals text in the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TEXTCAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromBooleanArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m5032 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winh_Fields.HORZRES");
		/// <summary>
		/// Both LOGPIXELSX here and LOGPIXELSY at m5736 keep the winl prefix, in line with the
		/// letter rule noted at winc_Fields.CC_PIE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LOGPIXELSX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LOGPIXELSY");
		/// <summary>
		/// Together with MarshalInterface (m16010), ReleaseMarshalData (z116025) and
		/// DisconnectObject (m15962), this name matches methods of the COM IMarshal interface. The
		/// quoted or prefixed interface name m15950 is a separate atom and does not include any of
		/// these method names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116043 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmarshalInterface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16259 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_SAVEBITMAP");
		/// <summary>
		/// Quoted name ending in Write. The plain method names of the stream interface, including
		/// 'Write' (z116763) and 'Read' (z116749), are separate atoms without quotes, so the quoted
		/// and plain forms never compare equal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117061 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.IStream.Write'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Hash");
		/// <summary>
		/// Values with the 'PenSupport.' prefix here are CreateStyledPen, CreatePen (z11971),
		/// DrawLine (z11871), DrawEllipse (z11889), DrawRectangle (z11919) and DrawPolygon (m1904).
		/// The part after the dot also appears unprefixed for DrawLine, DrawEllipse and
		/// DrawRectangle (m7616, z17689, m7648), so both forms exist as atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenSupport.CreateStyledPen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.IStream.Read'");
		/// <summary>
		/// One of the names matching members of the IAccessible interface named in z114611. The
		/// getter-style names carry a 'get_' prefix, as here and at z114813 and z114881, and the
		/// setters a 'set_' prefix at z114903 and z114917. Member names without a prefix, such as
		/// accSelect and accHitTest, are held separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14770 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accHelp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_RAISEDINNER'");
		/// <summary>
		/// 'NewParam1' and 'NewParam2' (z12715) differ only in their last digit; each is a separate
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewParam1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromFloatArray");
		/// <summary>
		/// One of the Border3DStyle member names held here: Adjust, Flat, Raised, RaisedInner,
		/// RaisedOuter, Sunken, SunkenInner and SunkenOuter. The enum's own name is at m3305's
		/// neighbour m3304, and its fully qualified name at m3290.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sunken");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15503 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_RASDISPLAY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115277 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_UCOMIRunningObjectTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116211 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Int32");
		/// <summary>
		/// Holds a single dot. Joining atoms with this text rebuilds several of the longer values
		/// exactly. For instance 'System', 'Runtime', 'InteropServices' and 'Marshal' (z12121,
		/// z113413, m13414, z113415) joined by dots give the text of m13872,
		/// 'System.Runtime.InteropServices.Marshal'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17483 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_NONE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14617 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Y");
		/// <summary>
		/// The field names of this structure, cbStruct, grfFlags, grfMode and dwTickCountDeadline,
		/// are held at m13304, m13334, m13348 and m13320. grfMode is a single atom and is also one
		/// of the field names of the STATSTG structure at m16954.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113287 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.BIND_OPTS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5960 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_POLYLINE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13305 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16369 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_RA_ABLE");
		/// <summary>
		/// 'Next', 'Skip', 'Reset' and 'Clone' (m15568, z115595, this field and z14341) match the
		/// four methods common to the COM enumerator interfaces named here, such as
		/// UCOMIEnumMoniker, UCOMIEnumString, UCOMIEnumConnections and UCOMIEnumVARIANT.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Next");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9198 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.PointF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantNull'");
		/// <summary>
		/// RC_GDI20_STATE and RC_GDI20_OUTPUT (m6210) share all text up to the last word; like the
		/// other winr values, they start with R to match the winr prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6220 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_GDI20_STATE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16082 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindToStorage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_BANDING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13509 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_FLAT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillEllipse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MakeEmpty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.CreateGraphics");
		/// <summary>
		/// Quoted Variant name ending in Array. The unquoted VT_ARRAY at m20214 matches a member of
		/// the platform VarEnum enumeration; the quoted form matches no enum member because the
		/// quote characters and the dotted prefix are part of its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20212 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantArray'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6030 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_PATHS");
		/// <summary>
		/// One of the DashStyle member names held here, with 'Solid' (z12331) and 'Dot' (m2216).
		/// The enum name itself is z12205, and the namespace part 'Drawing2D' is m2204.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2206 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIEnumMoniker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetClip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z119447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetConnectionPointContainer");
		/// <summary>
		/// Unquoted dotted name. The color-related values elsewhere include 'System.Drawing.Color'
		/// (m1988), 'Color' (m5128), 'FromArgb' (z15157) and 'Empty' (z15129); FromArgb and Empty
		/// are names of members of the platform Color structure.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Color");
		/// <summary>
		/// Built the same way as the pieces around it: m3290 ('System.Windows.Forms.Border3DStyle')
		/// plus '.' plus m3396 ('SunkenOuter') gives exactly this text. z17445 is formed likewise
		/// from m3290, '.' and m3352 ('RaisedInner').
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
		/// <summary>
		/// Quoted form of the cursor type name; the unquoted 'System.Windows.Forms.Cursor' is
		/// z15215. The two differ only by the surrounding quote characters, which is enough to make
		/// them unequal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.Cursor'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaisedInner");
		/// <summary>
		/// Full name of the GUID type; the short 'Guid' is z114529, and 'temp_Guid' is z115437.
		/// 'ToByteArray' (m7504) is also the name of a GUID method and one of the nine To...Array
		/// names noted at ToFloatArray.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113101 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_FLAT'");
		/// <summary>
		/// One of the field names of the COM COAUTHINFO structure, with dwAuthnSvc (z113587),
		/// dwAuthzSvc (z113601), pwszServerPrincName (z113659), dwAuthnLevel (z113573) and
		/// dwImpersonationLevel (z113629).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwCapabilities");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117755 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetInts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantFloat'");
		/// <summary>
		/// Holds 127, which is 0x7F, one less than 128. It is one of three integer atoms above 16,
		/// with 255 at z15181 and 3840 at m3406.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3754 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(127L);
		/// <summary>
		/// Quoted name ending in the lower-case getvt. The VT_ atoms and the 'VarEnum' atom z120213
		/// are separate values, so none of them shares text with this field beyond the letters vt.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m19422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.getvt'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetShorts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5294 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_CIRCLES");
		/// <summary>
		/// 'PtrToStringAuto' is one of the names here that match static methods of the platform
		/// Marshal class, together with StringToHGlobalAuto (z113429), PtrToStructure (m14094),
		/// SizeOf (m14014), OffsetOf (m14000), ReleaseComObject (m14126) and GenerateGuidForType
		/// (m13930).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PtrToStringAuto");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wins_Fields.SCALINGFACTORX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.awt.GraphicsX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20378 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantShort'");
		/// <summary>
		/// 'Left', 'Top' (z13577), 'Right' (z13449), 'Bottom' (z13427) and 'Middle' (m3538) match
		/// five members of the Border3DSide enumeration, whose name is m3426. The member 'All' of
		/// that enumeration has no atom here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17999 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Truncate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawImage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstant.BDR_OUTER'");
		/// <summary>
		/// Full name of the drawing Rectangle type; 'Rectangle' alone is m7334 and
		/// 'CreateRectangle' z17559. A comparison with the dotted text m4660, which ends in the
		/// same word, fails because the prefixes differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Rectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114917 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("set_accValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.OutOfMemoryException");
		/// <summary>
		/// 'System', 'Reflection', 'Missing' and 'Value' (z12121, this field, m19446, z119447) are
		/// separate atoms; joined with dots they would spell the dotted text
		/// 'System.Reflection.Missing.Value', which has no atom of its own here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z119445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reflection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114391 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'MSDASC._COSERVERINFO.pwszName'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterObjectBound");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBindOptions");
		/// <summary>
		/// Full name of the array type; 'Array' alone is z118003. Rank (z117789), GetLowerBound
		/// (z117769), GetUpperBound (m17898), GetValue (m16828), SetValue (m18052) and
		/// CreateInstance (m18004) match members of that platform type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantDate'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwCookie");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14098 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.intersectInteger");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17445 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantBoolean'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BDR_OUTER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18476 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToStringArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_POLYPOLYGON");
		/// <summary>
		/// Holds the four-letter text 'null', a real atom object and not a null reference. Code
		/// that tests the field for null will find a value, and any match has to be on the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m19736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("null");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117789 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rank");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_SCALING");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBindOptions");
		/// <summary>
		/// Short enum name; the full name is m7062. The member names Underline (m7276) and
		/// Strikeout (m7254) are held separately, and they are the only FontStyle member names
		/// among these atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7094 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7484 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.Bezier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PHYSICALHEIGHT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSizeMax");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDoubles");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15422 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumConnections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14607 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Translate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDoubles");
		/// <summary>
		/// Full dotted name of a nested type; the connection-point names nearby, such as 'Unadvise'
		/// (z115477), 'EnumConnections' (m15422) and 'GetConnectionInterface' (m15438), are
		/// separate atoms and do not include this prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14282 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AxHost.ConnectionPointCookie");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantObject'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115477 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unadvise");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114903 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("set_accName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("clsid");
		/// <summary>
		/// Capitalized 'Flags'; the lower-case 'flags' is z113453. The two atoms differ only in the
		/// first letter, so any case-sensitive comparison of their text treats them as different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13454 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Flags");
		/// <summary>
		/// 'mtime', 'ctime' (m18800) and 'atime' (z118563) are three of the STATSTG field names
		/// held here; the others are pwcsName, type, cbSize, grfMode, grfLocksSupported, clsid,
		/// grfStateBits and reserved.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mtime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToIntArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantInt'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17519 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.drawChars'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Graphics");
		/// <summary>
		/// Lower-case partner of 'Flags' at m13454; see the note there about case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113453 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flags");
		/// <summary>
		/// Short exception type name. The full 'System.Runtime.InteropServices.COMException' is
		/// m13694, and the quoted full name is z113847; ErrorCode (m13758), HelpLink (m13744) and
		/// Source (z113771) match properties of that exception type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("COMException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wina_Fields.ASPECTX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetStrings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17559 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateRectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16158 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4496 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.Region.equals'");
		/// <summary>
		/// Value with the winb prefix and a name starting with B, like BITSPIXEL, the BDR_ values
		/// and the BF_ values; all follow the rule noted at winc_Fields.CC_PIE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BLTALIGNMENT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16409 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_SA_INTEGER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetTimeOfLastChange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringToHGlobalAuto");
		/// <summary>
		/// Dotted string type name. The platform name is m2582 and the short 'String' is z17523;
		/// the three are separate atoms, and 'temp_String' (m16158) is a fourth.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.lang.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17523 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_OP_CHARACTER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SunkenOuter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_UCOMIConnectionPoint");
		/// <summary>
		/// Holds 255, which is 0xFF, the largest value that fits in one unsigned byte. 127 at m3754
		/// is one less than half of 256.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z15181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(255L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillRectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKENINNER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_INTERIORS");
		/// <summary>
		/// One of the STATSTG structure field names; see the list at mtime. The structure's own
		/// full name is m16954.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18850 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("grfStateBits");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.drawNativeEdge'");
		/// <summary>
		/// Equal to the dotted join of z12121, z113413, m13414 and z113415, as worked out at the
		/// '.' atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13872 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.Marshal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BDR_INNER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18004 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateInstance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToDoubleArray");
		/// <summary>
		/// Capitalized 'Field'; the lower-case 'field' is m3302. Likewise 'Method' (z17479) and
		/// 'method' (z14339) are two atoms that differ only in case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Field");
		/// <summary>
		/// One of the quoted EDGE_ names, with EDGE_BUMP (m3638), EDGE_SUNKEN (z13671) and
		/// EDGE_ETCHED (z13649). The unquoted wine_Fields.EDGE_RAISED (z13661) shares only the last
		/// word, so the quoted and unquoted values are unequal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_RAISED'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Empty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15483 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_PLOTTER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.fx.BaseColor");
		/// <summary>
		/// Plain 'Width'. 'GetHeight' (z16891), 'GetAscent' (z16817) and 'GetDescent' (z16845) are
		/// separate; the quoted forms at m6812 and z16843 end in getAscent and getDescent.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.IMoniker.IsSystemMoniker'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TranslateClip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7092 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dialog");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetCurFile");
		/// <summary>
		/// Field name of the COM COSERVERINFO structure, together with dwReserved1 (z114341) and
		/// dwReserved2 (z114355). The quoted forms z114391 and m14390 end in the same word but are
		/// different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pwszName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.COAUTHIDENTITY.flags'");
		/// <summary>
		/// 'System', 'Windows', 'Forms' and 'Clipboard' (z12121, this field, z12123, z19461) joined
		/// with dots give the text of m9448, 'System.Windows.Forms.Clipboard'. The same three
		/// leading pieces with 'ControlPaint' and 'DrawBorder3D' (z17431, m7432) give m7444.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2122 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.CursorX.getType'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2216 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16096 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CommonPrefixWith");
		/// <summary>
		/// Full name of the string-builder type. 'Append', 'Insert', 'Remove', 'Replace',
		/// 'Capacity', 'Length' and 'ToString' match members of that platform type; the values with
		/// the 'StringBuilderSupport.' prefix, SetText, EnsureResize and CreateText (z12691,
		/// z12435, z12447), are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12353 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.StringBuilder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.SystemException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SolidBrush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_STYLED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18490 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToVariantArray");
		/// <summary>
		/// One of nine Set names covering the same element kinds as the Get names noted at
		/// SafeArraySupport: Booleans, Bytes, Chars, Doubles, Floats, Ints, Shorts, Strings and
		/// Variants. Unlike the Get group, all nine Set names here are stored without a prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18354 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetVariants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17442 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromDoubleArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reduce");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17719 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateGraphicsPath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16817 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetAscent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7616 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawLine");
		/// <summary>
		/// Full name of the void type, one of several platform type names held with the 'System.'
		/// prefix, such as System.Char (z12367), System.Byte (z113131), System.Boolean (m19070),
		/// System.Single (z11989), System.UInt16 (m13130) and System.UInt32 (m13128).
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7352 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Void");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115595 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Skip");
		/// <summary>
		/// 'GetAND' sits with GetOR, GetXOR and GetDIFF in the RegionManager group; see the note at
		/// z14629.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14327 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.GetAND");
		/// <summary>
		/// 'FILETIMEToInt64' and 'System.Int64' (z116175) are separate atoms; the method name
		/// contains the type word only as a substring.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FILETIMEToInt64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16174 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_long");
		/// <summary>
		/// Lower-case 'method'; the capitalized 'Method' is z17479. See the note at 'Field' about
		/// case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("atime");
		/// <summary>
		/// 'Revoke', 'IsRunning' (m16278), 'GetTimeOfLastChange' (z116195) and 'EnumRunning'
		/// (m16632) match method names of the running object table interface named at m15278.
		/// IsRunning and GetTimeOfLastChange are also moniker method names and exist only once as
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16720 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Revoke");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114867 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'MSDASC._COAUTHIDENTITY.User'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2822 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parse");
		/// <summary>
		/// 'VT_TypeToType' and 'ObjectToVT_Type' (z119431) each contain VT_Type as a substring but
		/// are separate atoms, and neither is a VarEnum member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118005 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_TypeToType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Stream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantVariant'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120323 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantError'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com.SafeArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DESKTOPVERTRES");
		/// <summary>
		/// 'EnumRunning' pairs with the running-object-table names listed at 'Revoke'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16632 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumRunning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Region");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_STRETCHBLT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8132 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15518 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindConnectionPoint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114623 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accDoDefaultAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wina_Fields.ASPECTY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Domain");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.COAUTHIDENTITY.user'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17884 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetStrings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winn_Fields.NUMCOLORS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18133 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Transform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15454 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIConnectionPointContainer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16359 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_OP_STROKE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15877 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.POLYGONALCAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantDispatch'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114651 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accLocation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15513 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_RASPRINTER");
		/// <summary>
		/// One of the VT_ names held here, each matching a member of the platform VarEnum
		/// enumeration: VT_BSTR, VT_R8, VT_R4, VT_DATE, VT_EMPTY, VT_NULL, VT_I1, VT_I2, VT_I4,
		/// VT_BOOL, VT_CY, VT_ERROR, VT_DISPATCH, VT_VARIANT, VT_ARRAY, VT_BYREF and
		/// VT_STORED_OBJECT. The enumeration's name is z120213.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_BSTR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clamp");
		/// <summary>
		/// Fully qualified name of a static cursor member; 'temp_Cursor' (z15227) and the quoted
		/// cursor names are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_R8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16449 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_UA_ABLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17088 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		/// <summary>
		/// 'Capacity' and 'Length' (m2488) are property names of the string-builder type at z12353;
		/// Length is also a member name on arrays and strings, and exists once as an atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Capacity");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6190 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_DIBTODEV");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15463 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_DISPFILE");
		/// <summary>
		/// Fully qualified enum name. Adding '.' and a member name from the list at 'Sunken' gives
		/// texts such as m7446 and z17445, both present as atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Border3DStyle");
		/// <summary>
		/// Part of the Border3DStyle member list at 'Sunken'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RaisedOuter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13846 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.ComFailException'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantDouble'");
		/// <summary>
		/// Lower-case partner of 'Field' at z114389.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3302 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("field");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Exception");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParseDisplayName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7332 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetBackColor");
		/// <summary>
		/// Values with the 'GraphicsManager.manager.' prefix include SetTextBackgroundColor here,
		/// GetBackColor (m7332), SetFont (z18237), GetFont (m7524), GetBrush (z17525), GetColor
		/// (m1874), SetColor (z18343), GetPen (m7462) and GetTextBackgroundColor (z18119). Values
		/// with only the 'GraphicsManager.' prefix, such as m7404, m7484, z17861, m7520 and m7766,
		/// are another group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.SetTextBackgroundColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12691 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringBuilderSupport.SetText");
		/// <summary>
		/// Together with 'FindConnectionPoint' (m15518), this name matches both methods of the
		/// connection point container interface whose full name is m15454.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumConnectionPoints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113847 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Runtime.InteropServices.COMException'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7560 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsUnit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4546 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHashCode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13597 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_TOPRIGHT'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_IntPtr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_UCOMIEnumConnections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_SA_CONTIN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Exception'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116067 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BindToObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17633 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawBorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Commit");
		/// <summary>
		/// Full name of the storage-statistics structure; its field names are listed at the mtime
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16954 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.STATSTG");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114701 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accChild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKEN'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantCurrency'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18987 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Windows.Forms.MainMenu.MainMenu'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117769 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetLowerBound");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.UInt16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_SF_X_YINDEP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_DEVBITS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_UCOMIEnumString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7504 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToByteArray");
		/// <summary>
		/// Plain interface name; 'temp_IUnknown' is m16066. 'Release' (m14080) is a separate atom
		/// and does not carry the interface name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17086 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IUnknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7254 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Strikeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDescent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120335 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_R4");
		/// <summary>
		/// Quoted name ending in getDesktopResolution. The related unquoted
		/// wind_Fields.DESKTOPHORZRES (z15425) and wind_Fields.DESKTOPVERTRES (z15435) follow the
		/// letter rule at winc_Fields.CC_PIE.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16529 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.DisplayDevice.getDesktopResolution'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6180 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_DI_BITMAP");
		/// <summary>
		/// Short enum name; its full name is m3290.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Border3DStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15849 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winv_Fields.VERTRES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16319 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_CR_ANY");
		/// <summary>
		/// Short class name, which also appears as the last piece of m9448; see the join example at
		/// 'Windows'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clipboard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_DIAGONAL_ENDBOTTOMLEFT");
		/// <summary>
		/// One piece of the dotted text m7444; see the join example at 'Windows'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlPaint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_DATE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wine_Fields.EDGE_BUMP");
		/// <summary>
		/// Plain method name; also the last piece of m7444.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7432 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawBorder3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetInts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_SUNKEN'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantByte'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.CombineRegion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_SCROLLBLT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1824 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Pen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDisplayName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15228 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIEnumString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15342 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RevokeObjectBound");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_DIAGONAL_ENDBOTTOMRIGHT");
		/// <summary>
		/// Part of the VarEnum name list at VT_BSTR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_BYREF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDASC._COSERVERINFO");
		/// <summary>
		/// Enum name for the two member names 'Tile' (z13253) and 'Clamp' (z13235), both of which
		/// match WrapMode members of the drawing library.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3234 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WrapMode");
		/// <summary>
		/// The method names of this stream interface, Read, Write, Seek, SetSize, CopyTo, Commit,
		/// Revert, LockRegion, UnlockRegion, Stat and Clone, are all held here as plain atoms.
		/// Clone also serves the enumerator interfaces, since one atom per text exists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16929 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getMaxAscent'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwReserved1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11871 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenSupport.DrawLine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_WIDESTYLED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5566 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeviceContexts.GetDeviceContext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11971 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenSupport.CreatePen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12435 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringBuilderSupport.EnsureResize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDASC._COAUTHINFO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17093 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.SetFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromArgb");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISED'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16399 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_SA_DOUBLE");
		/// <summary>
		/// Part of the Border3DSide list at 'Left'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Middle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_EMPTY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_IEnumMoniker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wine_Fields.EDGE_ETCHED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115229 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EnumObjectParam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15850 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.IEnumVariant.Next'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18876 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pwcsName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16943 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getMaxDecent'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_BITBLT");
		/// <summary>
		/// Starts with a dot; z119431 holds the same text without it. The join example at '.' shows
		/// that '.' plus z119431 gives this exact text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z119425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".ObjectToVT_Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18107 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IntPtr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18631 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_SUNKENINNER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_TOPLEFT'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_CR_90");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13519 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_MONO");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17417 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dispose");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_I2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_I4");
		/// <summary>
		/// Holds 3840, which is 15 × 256, or 0x0F00 in hexadecimal. It is the largest integer atom
		/// here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m3406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3840L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_INTERIORS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12973 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.fx.FxFill");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13489 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_DIAGONAL_ENDTOPLEFT");
		/// <summary>
		/// 'User', 'Domain', 'Password' and 'Flags' match the named fields of the COM
		/// COAUTHIDENTITY structure; see the case note at z113427 for their quoted forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13484 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password");
		/// <summary>
		/// Equal to SafeArraySupport (m17396) plus '.' plus GetBytes; see the note at
		/// SafeArraySupport.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17588 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SafeArraySupport.GetBytes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13567 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_SOFT'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKENOUTER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5394 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CP_RECTANGLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIEnumConnections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winn_Fields.NUMRESERVED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14000 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OffsetOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5344 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_ROUNDRECT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m19070 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11989 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16918 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Runtime.InteropServices.UCOMIStream.Seek'");
		/// <summary>
		/// One of the COAUTHINFO field names listed at dwCapabilities.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113587 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwAuthnSvc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17552 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetBooleans");
		/// <summary>
		/// VT_I1, VT_I2 and VT_I4 share the 'VT_I' prefix and differ in the last digit; each is its
		/// own atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20246 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_I1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");
		/// <summary>
		/// STATSTG field name; see the list at mtime.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18574 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cbSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12665 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		/// <summary>
		/// 'System', 'Drawing', 'Drawing2D' and 'CombineMode' (z12121, z12203, this field, m8318)
		/// joined with dots give m8326, 'System.Drawing.Drawing2D.CombineMode'. 'System' and
		/// 'Drawing' alone give m7330.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing2D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_WIDE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7524 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetFont");
		/// <summary>
		/// 'pUnk' and 'dwCookie' (z114255) are the two fields of the COM CONNECTDATA structure,
		/// whose full name is m14238.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pUnk");
		/// <summary>
		/// Full name of the running object table interface; the method names are listed at
		/// 'Revoke', and 'temp_UCOMIRunningObjectTable' is z115277.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIRunningObjectTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15751 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winn_Fields.NUMBRUSHES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17845 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExcludeClip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Seek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17503 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawBytes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15233 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.Cursor.Cursor'");
		/// <summary>
		/// One of the moniker method names: BindToObject, BindToStorage, Reduce, ComposeWith, Enum,
		/// IsEqual, Hash, IsRunning, GetTimeOfLastChange, Inverse, CommonPrefixWith,
		/// RelativePathTo, GetDisplayName, ParseDisplayName and IsSystemMoniker are all present,
		/// together with the persistence names GetClassID, IsDirty, Load, Save and GetSizeMax.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116263 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsEqual");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14826 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accParent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7860 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.fill3DRect'");
		/// <summary>
		/// Plain 'Release'; 'ReleaseComObject' (m14126), 'ReleaseMarshalData' (z116025) and
		/// 'ReleaseBoundObjects' (m15328) start with the same word but are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Release");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.GetXOR");
		/// <summary>
		/// WrapMode member name; see the note at 'WrapMode'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_GDI20_OUTPUT");
		/// <summary>
		/// IAccessible member name; see the note at get_accHelp.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14756 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accFocus");
		/// <summary>
		/// Graphics method name. The Graphics type's full name is m5260; the Draw and Fill names
		/// held here include DrawArc, DrawEllipse, DrawImage, DrawLine, DrawLines, DrawPath,
		/// DrawRectangle, DrawString, FillEllipse, FillPath, FillPie, FillRectangle and FillRegion.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7876 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillPie");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114531 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromVariantArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115437 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17898 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetUpperBound");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_SO_ABLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("grfFlags");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetBrush");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OffsetX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OffsetY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16339 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_IA_ABLE");
		/// <summary>
		/// 'Pressed', 'Checked' (z12125), 'Selectable' (z12135), 'HotTracked' (m2166) and
		/// 'Indeterminate' (m2176) match members of the AccessibleStates enumeration, whose short
		/// and full names are m2124 and z12109.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pressed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17412 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromByteArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_DIAGONAL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18621 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_SUNKEN'");
		/// <summary>
		/// Lower-case 'combineMode'; the enum name 'CombineMode' is m8318. As with 'flags' and
		/// 'Flags', only the first letter differs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18325 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("combineMode");
		/// <summary>
		/// Full name of the CONNECTDATA structure; its two field names are at pUnk and dwCookie.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14238 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.CONNECTDATA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillRegion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4658 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.CreateRegion");
		/// <summary>
		/// Part of the VarEnum name list at VT_BSTR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20368 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_STORED_OBJECT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15394 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIConnectionPoint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114729 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accDefaultAction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115261 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120291 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_DISPATCH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17472 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromIntArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15438 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetConnectionInterface");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_EA_DOUBLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5680 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winv_Fields.VERTSIZE");
		/// <summary>
		/// One piece of m13872; see the join example at '.'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13414 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InteropServices");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accKeyboardShortcut");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_CHORD");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wins_Fields.SCALINGFACTORY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("reserved");
		/// <summary>
		/// Holds a dotted structure name without quotes. The quoted field forms for the same
		/// structure (m13428, m13462, m13548, m13492) are separate and start and end with a quote
		/// character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13388 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDASC._COAUTHIDENTITY");
		/// <summary>
		/// Marshal method name; see the list at PtrToStringAuto.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14094 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PtrToStructure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18368 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToBooleanArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115453 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_UCOMIConnectionPointContainer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114203 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.ComSuccessException'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114743 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accDescription");
		/// <summary>
		/// 'VariantSupport' and 'SafeArraySupport' (m17396) both end in Support but share no other
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m19430 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VariantSupport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116921 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntPtr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16248 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsDirty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Runtime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10802 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Event");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIMoniker");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_OUTER'");
		/// <summary>
		/// Part of the VarEnum name list at VT_BSTR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_ARRAY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5970 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_POLYMARKER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.ColorX.chooseColor'");
		/// <summary>
		/// Lower-case 'bool', the C# keyword spelling; 'System.Boolean' is m19070 and 'FalseString'
		/// (z12823) matches a static field of that platform type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12821 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bool");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6544 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.DisplayDevice.getVerticalRefresh'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_NULL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17333 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Region");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17765 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.drawRoundRect'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15835 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wins_Fields.SIZEPALETTE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7062 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.FontStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDASC.IMarshal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1874 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RevokeObjectParam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113855 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.!Runtime.InteropServices.COMException'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2896 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13607 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_RIGHT");
		/// <summary>
		/// Full interface name; the member names are held separately, as noted at get_accHelp.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Accessibility.IAccessible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_INNER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DRIVERVERSION");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_RECT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16210 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_int");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115499 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_UCOMIEnumConnectionPoints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBytes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HotTracked");
		/// <summary>
		/// Short class name; see the join example at '.'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113415 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Marshal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromCharArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_TRAPEZOID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15863 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PLANES");
		/// <summary>
		/// Part of the VarEnum name list at VT_BSTR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120409 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_VARIANT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromStringArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.COLORRES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'System.Drawing.Region.Equals'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.create'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6140 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_BIGFONT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5314 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_INTERIORS");
		/// <summary>
		/// 'Constructor', 'Method' (z17479) and 'Field' (z114389) are separate capitalized words;
		/// the lower-case 'method' and 'field' are separate atoms too.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18985 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13440 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Finalize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m10786 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.AWTEvent");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16727 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16239 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_OP_DX_OUTPUT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16289 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_STRETCHDIB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15453 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_CHARSTREAM");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5980 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_STYLED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114853 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accSelection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120225 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_BOOL");
		/// <summary>
		/// Equal to the dotted join shown at 'Windows'. 'GetDataObject' (m9462) and 'SetDataObject'
		/// (z19501) match static methods of this class in the platform library.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9448 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Clipboard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16469 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winv_Fields.VREFRESH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetPen");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15425 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DESKTOPHORZRES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7736 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetPoints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3626 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_TOP");
		/// <summary>
		/// Short array type name; see the members listed at System.Array.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118003 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		/// <summary>
		/// One of the 'temp_' values; see the note at temp_IUnknown.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("temp_Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4340 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.Region.clone'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_POLYGON");
		/// <summary>
		/// Full menu type name; the quoted form ending in MainMenu.MainMenu is z18987, and the menu
		/// item type name is z18999.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8952 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MainMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PHYSICALOFFSETY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19297 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PHYSICALOFFSETX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114881 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3672 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wine_Fields.EDGE_SUNKEN");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114637 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accHitTest");
		/// <summary>
		/// Short form; see the note at System.Guid.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114529 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Guid");
		/// <summary>
		/// Marshal method name; see the list at PtrToStringAuto.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReleaseComObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PHYSICALWIDTH");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16249 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_PALETTE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSDASC.IStream");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetChars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("grfMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113491 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.COAUTHIDENTITY.password'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8104 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToInt32");
		/// <summary>
		/// Full bind-context interface name. All ten of its method names are present as plain
		/// atoms: RegisterObjectBound, RevokeObjectBound, ReleaseBoundObjects, SetBindOptions,
		/// GetBindOptions, GetRunningObjectTable, RegisterObjectParam, GetObjectParam,
		/// EnumObjectParam and RevokeObjectParam.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIBindCtx");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7444 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ControlPaint.DrawBorder3D");
		/// <summary>
		/// Holds only the first namespace word. It is the first piece of every join example here,
		/// such as m13872, m9448 and m8326.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116827 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_FLOODFILL");
		/// <summary>
		/// Clipboard method name; see the note at System.Windows.Forms.Clipboard.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7480 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.drawBezier'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5582 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wina_Fields.ASPECTXY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pwszServerPrincName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5404 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CP_REGION");
		/// <summary>
		/// Part of the VarEnum name list at VT_BSTR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120269 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_CY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13540 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("User");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113573 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwAuthnLevel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwImpersonationLevel");
		/// <summary>
		/// Quoted capitalized field form; see the case note at z113427.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'MSDASC._COAUTHIDENTITY.Flags'");
		/// <summary>
		/// DashStyle member name; see the note at 'Dash'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Solid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Source");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14471 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.fx.Region");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16936 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
		/// <summary>
		/// Graphics method name. Clip-related names held nearby, SetClip (m8290), ExcludeClip
		/// (z17845), IntersectClip (m7348) and TranslateClip (z18515), and the property names
		/// 'Clip' (z17985) and 'ClipBounds' (m8000), also match members of the platform Graphics
		/// type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18103 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetHdc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CP_NONE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwReserved2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17091 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13499 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BF_DIAGONAL_ENDTOPRIGHT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116749 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.SetColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11889 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenSupport.DrawEllipse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6000 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_WIDESTYLED");
		/// <summary>
		/// Full name of the VARIANT enumerator interface; its method names are the shared Next,
		/// Skip, Reset and Clone atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIEnumVARIANT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_STYLED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18450 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToShortArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16112 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComposeWith");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsRunning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13341 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2708 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_ELLIPSES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m4660 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Rectangle");
		/// <summary>
		/// Clipboard method name; see the note at System.Windows.Forms.Clipboard.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FromShortArray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14784 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accHelpTopic");
		/// <summary>
		/// Shared by the moniker and persistence method lists; only one atom with this text exists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116397 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetClassID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15941 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_MARKER");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7556 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.drawImage'");
		/// <summary>
		/// Marshal method name; see the list at PtrToStringAuto.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14014 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SizeOf");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockRegion");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18999 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MenuItem");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13428 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'MSDASC._COAUTHIDENTITY.Domain'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawEllipse");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17735 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawLines");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5990 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winl_Fields.LC_WIDE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6636 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextBox");
		/// <summary>
		/// Short enum name; the full name is z12109.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessibleStates");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6812 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getAscent'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1978 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.fx.FxColor");
		/// <summary>
		/// Piece of the 'System.Reflection.Missing.Value' text noted at 'Reflection'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m19446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Missing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11919 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenSupport.DrawRectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1988 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5128 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_RESERVED");
		/// <summary>
		/// Equal to the dotted join shown at 'Drawing2D'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8326 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.CombineMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5374 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_WIDESTYLED");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17720 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFloats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("java.awt.Shape");
		/// <summary>
		/// Matches a member of the drawing library's GraphicsUnit enumeration, whose name is m7560;
		/// it is the only GraphicsUnit member name held here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17561 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Pixel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13427 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Disconnect");
		/// <summary>
		/// Short enum name; see the joins at 'Drawing2D' and the lower-case 'combineMode' at
		/// z18325.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CombineMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.COMException");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15473 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_METAFILE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16299 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_CP_STROKE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116025 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReleaseMarshalData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5364 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winc_Fields.CC_WIDE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12365 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18611 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_RAISEDOUTER'");
		/// <summary>
		/// Graphics clip method; see the list at GetHdc.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntersectClip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13744 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpLink");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116353 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RelativePathTo");
		/// <summary>
		/// Last of the four Get operation names in the RegionManager group noted at z14629.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z14439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegionManager.GetDIFF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13577 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18591 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_RAISED'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18800 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ctime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8000 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClipBounds");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17861 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.FillRectangle");
		/// <summary>
		/// BIND_OPTS field name; see the note at the BIND_OPTS atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13320 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwTickCountDeadline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18284 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetShorts");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winn_Fields.NUMFONTS");
		/// <summary>
		/// Full persistent-file interface name. All six of its method names are present as plain
		/// atoms: GetClassID, IsDirty, Load, Save, SaveCompleted and GetCurFile.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIPersistFile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15962 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisconnectObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13856 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7934 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsX.fillRoundRect'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z17985 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clip");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UCOMIMonikerSupport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accChildCount");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12515 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18074 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetBooleans");
		/// <summary>
		/// Full enum name; the member names are listed at 'Pressed'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.AccessibleStates");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.DrawString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15905 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TECHNOLOGY");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18641 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_SUNKENOUTER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15807 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winn_Fields.NUMPENS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12123 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12135 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Selectable");
		/// <summary>
		/// Graphics method name, also held with prefixes at z11919 and m7766; the three are unequal
		/// because the prefixes are part of the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7648 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawRectangle");
		/// <summary>
		/// Exception property name; see the note at COMException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13758 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrorCode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.Variant.VariantString'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1904 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PenSupport.DrawPolygon");
		/// <summary>
		/// Persistence method name shared by the moniker and persistent-file lists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16368 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Save");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6160 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RC_BITMAP64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16828 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6070 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_SCANLINE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m2176 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indeterminate");
		/// <summary>
		/// STATSTG field name; see the list at mtime.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("grfLocksSupported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18119 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.manager.GetTextBackgroundColor");
		/// <summary>
		/// Short enum name for the side names listed at 'Left'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Border3DSide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15891 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winr_Fields.RASTERCAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m20324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VT_ERROR");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISEDOUTER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.ComLib.release'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GenerateGuidForType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16479 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.DeviceException'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.com.COSERVERINFO.pwszName'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115663 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'skip'");
		/// <summary>
		/// Matches a static field of the platform Boolean type; see the note at 'bool'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12823 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FalseString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113601 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dwAuthzSvc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16843 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'java.awt.FontMetrics.getDescent'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z16459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wint_Fields.TC_VA_ABLE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15793 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winn_Fields.NUMMARKERS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.awt.WPrintJob");
		/// <summary>
		/// Holds the keyword text 'typeof'; it is a plain StringAtom, like every other value here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z113931 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16562 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("com.ms.com.IPersistStream.IsDirty");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14840 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("get_accRole");
		/// <summary>
		/// Platform enumeration name that the VT_ atoms belong to; see the list at VT_BSTR.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z120213 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VarEnum");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RegisterObjectParam");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'MSDASC._COAUTHIDENTITY.Password'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m5260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Graphics");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15500 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Runtime.InteropServices.UCOMIEnumConnectionPoints");
		/// <summary>
		/// Holds one single quote character, the same character that opens and closes every quoted
		/// value here. For example, this atom, then the text of z17523, then this atom again would
		/// spell 'String' with quotes; no atom with that exact text exists here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7482 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15493 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("wind_Fields.DT_RASCAMERA");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6060 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_RECTANGLE");
		/// <summary>
		/// One of the ten bind-context method names listed at UCOMIBindCtx.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z115279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetRunningObjectTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISEDINNER'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_ETCHED'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17624 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetChars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z18555 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.awt.GraphicsXConstants.BDR_FLAT'");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13449 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Replace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13009 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m3416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Adjust");
		/// <summary>
		/// Holds the digit 0 as text; the integer 0 is the IntegerAtom m5032, and neither equals
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118033 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6020 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_NONE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winp_Fields.PC_WINDPOLYGON");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rectangle");
		/// <summary>
		/// The same text as z119425 without its leading dot; see the note there.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z119431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ObjectToVT_Type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z15609 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("winb_Fields.BITSPIXEL");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z114673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("accNavigate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GraphicsManager.DrawRectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringBuilderSupport.CreateText");
		/// <summary>
		/// Enum name for the members Solid, Dash and Dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DashStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m13304 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("cbStruct");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z12715 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewParam2");
		/// <summary>
		/// Stream method name; see the list at UCOMIStream.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17046 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnlockRegion");
		/// <summary>
		/// Last of the eight unprefixed Get names listed at SafeArraySupport.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetVariants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13385 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SunkenInner");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z13315 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_INNER'");
		/// <summary>
		/// FontStyle member name; see the note at 'FontStyle'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m7276 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Underline");
	}
}
