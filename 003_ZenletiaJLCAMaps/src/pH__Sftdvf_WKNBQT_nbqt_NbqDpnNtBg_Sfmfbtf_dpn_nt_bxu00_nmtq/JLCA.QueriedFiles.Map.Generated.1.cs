/*
 * Holds a fixed table of shared atoms. Each public static field is built once, while the type
 * initializes, from one string or integer literal, and is afterwards reached only by its field
 * name. The StringAtom fields carry text in several shapes: dotted paths, single words, and paths
 * wrapped in apostrophes. The IntegerAtom fields carry small whole numbers. No initializer reads
 * another field, so the table needs no call order, has no methods and keeps no state beyond these
 * references.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu00_nmtq
{
	/// <summary>
	/// The class declares no constructor and no instance members, so an instance would carry
	/// nothing, and every value is read through the type name, as in xxxxx.m6200. Without a static
	/// constructor, the runtime may run the field initializers at any point before the first static
	/// field is read, but they run only once for the loaded type.
	/// </summary>
	public class xxxxx
	{
    /// <summary>
    /// The fields are not readonly. Assigning a new atom to one replaces it for every reader that
    /// reads the field afterwards, while a reader that already copied the old reference keeps that
    /// one.
    /// </summary>
    public static StringAtom m6200 = new StringAtom("winr_Fields.RC_FLOODFILL");
    /// <summary>
    /// Differs from z17479 ("Method") only in the case of its first letter. An ordinal string
    /// comparison treats the two as different text, so the choice of field matters.
    /// </summary>
    public static StringAtom z14339 = new StringAtom("method");
    /// <summary>
    /// -1 is the only negative number among the integer fields. The rest run from 0 (m5032) up to
    /// 3840 (m3406).
    /// </summary>
    public static IntegerAtom z17463 = new IntegerAtom(-1);
    public static StringAtom m8104 = new StringAtom("ToInt32");
    public static StringAtom z16419 = new StringAtom("wint_Fields.TC_SCROLLBLT");
    public static StringAtom z12867 = new StringAtom("FillRectangle");
    /// <summary>
    /// Field names do not encode their values: m7486 holds 4 and m3968 holds 9. The digits in a
    /// name give no hint of the number stored.
    /// </summary>
    public static IntegerAtom m7486 = new IntegerAtom(4);
    /// <summary>
    /// In every literal of the form winX_Fields.NAME in this table, the letter after "win" equals
    /// the first letter of the name after the dot. Here "a" matches ASPECTY, and in m6200 "r"
    /// matches RC_FLOODFILL. Text matching must keep the whole prefix, since the letter changes
    /// from entry to entry.
    /// </summary>
    public static StringAtom m5568 = new StringAtom("wina_Fields.ASPECTY");
    public static StringAtom z12691 = new StringAtom("StringBuilderSupport.SetText");
    public static StringAtom z18237 = new StringAtom("GraphicsManager.manager.SetFont");
    public static StringAtom z18325 = new StringAtom("combineMode");
    public static IntegerAtom m3968 = new IntegerAtom(9);
    public static IntegerAtom z17095 = new IntegerAtom(12);
    public static StringAtom z12365 = new StringAtom("Append");
    /// <summary>
    /// m3836 holds 10 and m3742 holds 13, while the similar-looking m3754 holds 127. Look integer
    /// fields up by name only.
    /// </summary>
    public static IntegerAtom m3836 = new IntegerAtom(10);
    public static StringAtom m2124 = new StringAtom("AccessibleStates");
    public static IntegerAtom z18527 = new IntegerAtom(16);
    public static IntegerAtom m3742 = new IntegerAtom(13);
    public static StringAtom m3650 = new StringAtom("wine_Fields.EDGE_ETCHED");
    /// <summary>
    /// The apostrophes are characters of the literal itself. com.ms.awt.GraphicsX.drawChars has 30
    /// characters, so this text has 32, and a plain comparison with the bare dotted name does not
    /// match.
    /// </summary>
    public static StringAtom z17519 = new StringAtom("'com.ms.awt.GraphicsX.drawChars'");
    public static StringAtom z15919 = new StringAtom("wint_Fields.TEXTCAPS");
    public static StringAtom m5238 = new StringAtom("System.Windows.Forms.Cursors.Default");
    public static IntegerAtom m3730 = new IntegerAtom(8);
    /// <summary>
    /// m392 (1), m5032 (0) and z17463 (-1) are separate atoms. The class offers no lookup by value,
    /// so code that needs one of these numbers must name its field.
    /// </summary>
    public static IntegerAtom m392 = new IntegerAtom(1);
    public static IntegerAtom m5032 = new IntegerAtom(0);
    public static StringAtom m6544 = new StringAtom("'com.ms.awt.DisplayDevice.getVerticalRefresh'");
    public static StringAtom z16379 = new StringAtom("wint_Fields.TC_RESERVED");
    public static StringAtom m7276 = new StringAtom("Underline");
    public static StringAtom z18343 = new StringAtom("GraphicsManager.manager.SetColor");
    public static StringAtom z12715 = new StringAtom("NewParam2");
    public static StringAtom m5344 = new StringAtom("winc_Fields.CC_ROUNDRECT");
    public static StringAtom z16289 = new StringAtom("winr_Fields.RC_STRETCHDIB");
    public static StringAtom z16843 = new StringAtom("'java.awt.FontMetrics.getDescent'");
    public static StringAtom m7906 = new StringAtom("FillPath");
    public static StringAtom m7736 = new StringAtom("GetPoints");
    public static StringAtom z16299 = new StringAtom("wint_Fields.TC_CP_STROKE");
    public static StringAtom z17985 = new StringAtom("Clip");
    public static StringAtom z17891 = new StringAtom("FillEllipse");
    public static StringAtom m7616 = new StringAtom("DrawLine");
    public static StringAtom m6050 = new StringAtom("winp_Fields.PC_POLYPOLYGON");
    public static StringAtom m2268 = new StringAtom("PenSupport.CreateStyledPen");
    public static StringAtom z15483 = new StringAtom("wind_Fields.DT_PLOTTER");
    public static StringAtom m7332 = new StringAtom("GraphicsManager.manager.GetBackColor");
    public static StringAtom z12821 = new StringAtom("bool");
    public static StringAtom z16929 = new StringAtom("'java.awt.FontMetrics.getMaxAscent'");
    public static StringAtom z12723 = new StringAtom("System.Drawing.TextureBrush");
    public static StringAtom z16399 = new StringAtom("wint_Fields.TC_SA_DOUBLE");
    public static StringAtom m3672 = new StringAtom("wine_Fields.EDGE_SUNKEN");
    public static StringAtom z17503 = new StringAtom("DrawBytes");
    /// <summary>
    /// Splitting this text on "." yields System, Windows, Forms and AccessibleStates, and each of
    /// those four words has its own field here: z12121, m2122, z12123 and m2124.
    /// </summary>
    public static StringAtom z12109 = new StringAtom("System.Windows.Forms.AccessibleStates");
    public static StringAtom z15751 = new StringAtom("winn_Fields.NUMBRUSHES");
    public static StringAtom z16529 = new StringAtom("'com.ms.awt.DisplayDevice.getDesktopResolution'");
    public static StringAtom z17403 = new StringAtom("'com.ms.awt.GraphicsX.create'");
    public static StringAtom m4658 = new StringAtom("RegionManager.CreateRegion");
    public static StringAtom m6812 = new StringAtom("'java.awt.FontMetrics.getAscent'");
    public static StringAtom m6100 = new StringAtom("winp_Fields.PC_WIDE");
    public static StringAtom z17633 = new StringAtom("DrawBorder");
    public static StringAtom z17431 = new StringAtom("ControlPaint");
    public static StringAtom z16349 = new StringAtom("wint_Fields.TC_OP_CHARACTER");
    public static StringAtom m5394 = new StringAtom("winc_Fields.CP_RECTANGLE");
    public static StringAtom z13329 = new StringAtom("'com.ms.fx.IFxGraphicsConstant.BDR_OUTER'");
    public static StringAtom z18133 = new StringAtom("Transform");
    public static StringAtom z15807 = new StringAtom("winn_Fields.NUMPENS");
    public static StringAtom m7062 = new StringAtom("System.Drawing.FontStyle");
    public static StringAtom z14471 = new StringAtom("com.ms.fx.Region");
    public static StringAtom m7718 = new StringAtom("DrawPath");
    public static StringAtom z15435 = new StringAtom("wind_Fields.DESKTOPVERTRES");
    public static StringAtom z12515 = new StringAtom("Insert");
    public static StringAtom z16429 = new StringAtom("wint_Fields.TC_SF_X_YINDEP");
    public static StringAtom m2122 = new StringAtom("Windows");
    /// <summary>
    /// z15735 and m5736 differ only in their final letter, X versus Y, and carry different prefix
    /// letters. Swapping the two fields swaps the two texts with no error at build time.
    /// </summary>
    public static StringAtom z15735 = new StringAtom("winl_Fields.LOGPIXELSX");
    public static StringAtom m5736 = new StringAtom("winl_Fields.LOGPIXELSY");
    public static StringAtom m6160 = new StringAtom("winr_Fields.RC_BITMAP64");
    public static StringAtom m1874 = new StringAtom("GraphicsManager.manager.GetColor");
    public static StringAtom z17093 = new StringAtom("Single");
    public static StringAtom m6080 = new StringAtom("winp_Fields.PC_STYLED");
    /// <summary>
    /// Wraps the full dotted form of the bare word held by z16481 ("Exception"). This literal has
    /// 18 characters against 9 for z16481, so neither equals the other.
    /// </summary>
    public static StringAtom m6480 = new StringAtom("'System.Exception'");
    public static StringAtom z12353 = new StringAtom("System.Text.StringBuilder");
    public static StringAtom z13319 = new StringAtom("winb_Fields.BDR_INNER");
    public static StringAtom m8178 = new StringAtom("com.ms.awt.GraphicsX");
    public static StringAtom z12665 = new StringAtom("Remove");
    public static StringAtom m5126 = new StringAtom("'com.ms.awt.ColorX.chooseColor'");
    public static StringAtom m7560 = new StringAtom("GraphicsUnit");
    public static StringAtom z16389 = new StringAtom("wint_Fields.TC_SA_CONTIN");
    public static StringAtom m7934 = new StringAtom("'com.ms.awt.GraphicsX.fillRoundRect'");
    public static StringAtom z18185 = new StringAtom("java.awt.Graphics");
    public static StringAtom z16369 = new StringAtom("wint_Fields.TC_RA_ABLE");
    public static StringAtom m8326 = new StringAtom("System.Drawing.Drawing2D.CombineMode");
    public static StringAtom z13363 = new StringAtom("RaisedOuter");
    public static StringAtom z17845 = new StringAtom("ExcludeClip");
    public static StringAtom z16459 = new StringAtom("wint_Fields.TC_VA_ABLE");
    public static StringAtom z13649 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_ETCHED'");
    public static StringAtom z15493 = new StringAtom("wind_Fields.DT_RASCAMERA");
    public static StringAtom z15425 = new StringAtom("wind_Fields.DESKTOPHORZRES");
    public static StringAtom z16319 = new StringAtom("wint_Fields.TC_CR_ANY");
    public static StringAtom z11919 = new StringAtom("PenSupport.DrawRectangle");
    public static StringAtom m2896 = new StringAtom("java.awt.Image");
    public static StringAtom m7480 = new StringAtom("'com.ms.awt.GraphicsX.drawBezier'");
    public static StringAtom m6120 = new StringAtom("winp_Fields.PC_WINDPOLYGON");
    public static IntegerAtom m3754 = new IntegerAtom(127);
    public static StringAtom z18107 = new StringAtom("System.IntPtr");
    public static StringAtom m2186 = new StringAtom("Pressed");
    public static StringAtom z15941 = new StringAtom("winl_Fields.LC_MARKER");
    public static StringAtom m5128 = new StringAtom("Color");
    public static StringAtom z16479 = new StringAtom("'com.ms.awt.DeviceException'");
    public static StringAtom m3352 = new StringAtom("RaisedInner");
    public static StringAtom z14629 = new StringAtom("RegionManager.GetOR");
    public static StringAtom m6636 = new StringAtom("System.Windows.Forms.TextBox");
    public static StringAtom z15891 = new StringAtom("winr_Fields.RASTERCAPS");
    public static StringAtom m6010 = new StringAtom("winp_Fields.PC_INTERIORS");
    /// <summary>
    /// Its OffsetY counterpart is z18135 on the next line, yet the two field names begin with
    /// different letters. Related texts cannot be found by the first letter of the field name.
    /// </summary>
    public static StringAtom m8134 = new StringAtom("OffsetX");
    public static StringAtom z18135 = new StringAtom("OffsetY");
    public static StringAtom m5354 = new StringAtom("winc_Fields.CC_STYLED");
    /// <summary>
    /// Its "X" counterpart, m4616, is declared far below. The order of declarations carries no
    /// grouping, so search by value when looking for related entries.
    /// </summary>
    public static StringAtom z14617 = new StringAtom("Y");
    public static StringAtom z15721 = new StringAtom("winl_Fields.LINECAPS");
    public static StringAtom m2216 = new StringAtom("Dot");
    public static StringAtom z16481 = new StringAtom("Exception");
    public static StringAtom m5404 = new StringAtom("winc_Fields.CP_REGION");
    public static StringAtom m5294 = new StringAtom("winc_Fields.CC_CIRCLES");
    public static StringAtom z16279 = new StringAtom("winr_Fields.RC_STRETCHBLT");
    public static StringAtom z14607 = new StringAtom("Translate");
    public static StringAtom m3340 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISED'");
    public static StringAtom m1978 = new StringAtom("com.ms.fx.FxColor");
    public static StringAtom z13567 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_SOFT'");
    public static StringAtom m5374 = new StringAtom("winc_Fields.CC_WIDESTYLED");
    public static StringAtom m8318 = new StringAtom("CombineMode");
    public static StringAtom m5566 = new StringAtom("DeviceContexts.GetDeviceContext");
    public static StringAtom z15793 = new StringAtom("winn_Fields.NUMMARKERS");
    public static StringAtom m1988 = new StringAtom("System.Drawing.Color");
    public static StringAtom z16359 = new StringAtom("wint_Fields.TC_OP_STROKE");
    public static StringAtom z12121 = new StringAtom("System");
    public static StringAtom m1824 = new StringAtom("System.Drawing.Pen");
    public static StringAtom z16309 = new StringAtom("wint_Fields.TC_CR_90");
    public static StringAtom z17689 = new StringAtom("DrawEllipse");
    public static StringAtom m4356 = new StringAtom("RegionManager.CombineRegion");
    public static StringAtom z15567 = new StringAtom("wina_Fields.ASPECTX");
    public static StringAtom z15463 = new StringAtom("wind_Fields.DT_DISPFILE");
    public static StringAtom z16845 = new StringAtom("GetDescent");
    public static StringAtom z15273 = new StringAtom("winb_Fields.BLTALIGNMENT");
    public static StringAtom m4660 = new StringAtom("java.awt.Rectangle");
    public static StringAtom z13305 = new StringAtom("Flat");
    public static StringAtom z14451 = new StringAtom("MakeEmpty");
    public static StringAtom m4976 = new StringAtom("System.Object");
    /// <summary>
    /// 3840 is the largest number among the integer fields. Like every literal here, it is fixed at
    /// compile time and passed to the IntegerAtom constructor during type initialization.
    /// </summary>
    public static IntegerAtom m3406 = new IntegerAtom(3840);
    public static StringAtom m2204 = new StringAtom("Drawing2D");
    public static StringAtom m5960 = new StringAtom("winl_Fields.LC_POLYLINE");
    /// <summary>
    /// Equals the concatenation of m3290, z17483 and m3352: "System.Windows.Forms.Border3DStyle" +
    /// "." + "RaisedInner" gives exactly this text.
    /// </summary>
    public static StringAtom z17445 = new StringAtom("System.Windows.Forms.Border3DStyle.RaisedInner");
    public static StringAtom m6020 = new StringAtom("winp_Fields.PC_NONE");
    public static StringAtom m2166 = new StringAtom("HotTracked");
    public static StringAtom z13607 = new StringAtom("winb_Fields.BF_RIGHT");
    public static StringAtom m3234 = new StringAtom("WrapMode");
    public static StringAtom z15503 = new StringAtom("wind_Fields.DT_RASDISPLAY");
    public static StringAtom m7462 = new StringAtom("GraphicsManager.manager.GetPen");
    public static StringAtom m6210 = new StringAtom("winr_Fields.RC_GDI20_OUTPUT");
    public static StringAtom z18515 = new StringAtom("TranslateClip");
    public static StringAtom z13253 = new StringAtom("Tile");
    public static StringAtom z13235 = new StringAtom("Clamp");
    public static StringAtom m2582 = new StringAtom("System.String");
    public static StringAtom m6090 = new StringAtom("winp_Fields.PC_TRAPEZOID");
    public static StringAtom z18159 = new StringAtom("com.ms.awt.WPrintJob");
    public static StringAtom z16259 = new StringAtom("winr_Fields.RC_SAVEBITMAP");
    public static StringAtom m3548 = new StringAtom("winb_Fields.BF_RECT");
    public static StringAtom z17331 = new StringAtom("SolidBrush");
    public static StringAtom z17417 = new StringAtom("Dispose");
    /// <summary>
    /// Holds lower-case "clone" after com.ms.fx.Region (z14471), while z14341 holds "Clone".
    /// Ordinal matching keeps the two spellings apart.
    /// </summary>
    public static StringAtom m4340 = new StringAtom("'com.ms.fx.Region.clone'");
    public static StringAtom m3290 = new StringAtom("System.Windows.Forms.Border3DStyle");
    public static StringAtom z13597 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_TOPRIGHT'");
    public static StringAtom z12823 = new StringAtom("FalseString");
    public static StringAtom z15453 = new StringAtom("wind_Fields.DT_CHARSTREAM");
    public static StringAtom z15835 = new StringAtom("wins_Fields.SIZEPALETTE");
    public static StringAtom z14561 = new StringAtom("RegionManager.intersectInteger");
    public static StringAtom m1904 = new StringAtom("PenSupport.DrawPolygon");
    public static StringAtom m3304 = new StringAtom("Border3DStyle");
    /// <summary>
    /// Dotted literals that begin with GraphicsManager come at two depths. Some have three segments
    /// with "manager" in the middle, as z18237 does. Others have two, as this one does. Counting
    /// the dots, two versus one, tells them apart.
    /// </summary>
    public static StringAtom m7766 = new StringAtom("GraphicsManager.DrawRectangle");
    public static StringAtom z14439 = new StringAtom("RegionManager.GetDIFF");
    public static StringAtom z17333 = new StringAtom("Region");
    public static StringAtom z13459 = new StringAtom("winb_Fields.BF_DIAGONAL");
    public static StringAtom z16439 = new StringAtom("wint_Fields.TC_SO_ABLE");
    public static StringAtom m6180 = new StringAtom("winr_Fields.RC_DI_BITMAP");
    public static StringAtom z15609 = new StringAtom("winb_Fields.BITSPIXEL");
    public static StringAtom z15765 = new StringAtom("winn_Fields.NUMCOLORS");
    public static StringAtom m2026 = new StringAtom("Width");
    public static StringAtom z1105 = new StringAtom("com.ms.fx.BaseColor");
    public static StringAtom z12635 = new StringAtom("Capacity");
    public static StringAtom m5304 = new StringAtom("winc_Fields.CC_ELLIPSES");
    public static StringAtom z13427 = new StringAtom("Bottom");
    public static StringAtom z17461 = new StringAtom("DrawArc");
    public static StringAtom m7334 = new StringAtom("Rectangle");
    public static StringAtom m5970 = new StringAtom("winl_Fields.LC_POLYMARKER");
    public static StringAtom z16727 = new StringAtom("System.Drawing.Font");
    public static StringAtom z15129 = new StringAtom("Empty");
    public static StringAtom m7352 = new StringAtom("System.Void");
    public static IntegerAtom z15181 = new IntegerAtom(255);
    public static StringAtom m3426 = new StringAtom("Border3DSide");
    public static StringAtom z18447 = new StringAtom("GraphicsManager.manager.SetTextBackgroundColor");
    public static StringAtom z14779 = new StringAtom("RegionManager.GetXOR");
    public static StringAtom z13509 = new StringAtom("winb_Fields.BF_FLAT");
    public static StringAtom z13315 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_INNER'");
    public static StringAtom z14341 = new StringAtom("Clone");
    public static StringAtom z13469 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDBOTTOMLEFT");
    public static StringAtom z14327 = new StringAtom("RegionManager.GetAND");
    public static StringAtom m6220 = new StringAtom("winr_Fields.RC_GDI20_STATE");
    public static StringAtom m5334 = new StringAtom("winc_Fields.CC_PIE");
    public static StringAtom z18103 = new StringAtom("GetHdc");
    public static StringAtom m4546 = new StringAtom("GetHashCode");
    public static StringAtom z16329 = new StringAtom("wint_Fields.TC_EA_DOUBLE");
    /// <summary>
    /// Built the same way as z17445: m3290 + "." + m3396 ("SunkenOuter") gives this exact text.
    /// </summary>
    public static StringAtom m7446 = new StringAtom("System.Windows.Forms.Border3DStyle.SunkenOuter");
    public static StringAtom m8132 = new StringAtom("System.Drawing.Point");
    public static StringAtom z15473 = new StringAtom("wind_Fields.DT_METAFILE");
    public static StringAtom z15513 = new StringAtom("wind_Fields.DT_RASPRINTER");
    public static StringAtom m2488 = new StringAtom("Length");
    public static StringAtom z17765 = new StringAtom("'com.ms.awt.GraphicsX.drawRoundRect'");
    public static StringAtom z12447 = new StringAtom("StringBuilderSupport.CreateText");
    public static StringAtom m3384 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKENINNER'");
    public static StringAtom z16575 = new StringAtom("System.EventArgs");
    public static StringAtom m7524 = new StringAtom("GraphicsManager.manager.GetFont");
    public static StringAtom z13587 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_TOPLEFT'");
    public static StringAtom m5260 = new StringAtom("System.Drawing.Graphics");
    public static StringAtom z17329 = new StringAtom("FillRegion");
    public static StringAtom m6110 = new StringAtom("winp_Fields.PC_WIDESTYLED");
    /// <summary>
    /// Three texts end in DrawRectangle: this bare word, z11919 and m7766. Taking the part after
    /// the last dot of either dotted one yields this value, so that part alone does not tell them
    /// apart.
    /// </summary>
    public static StringAtom m7648 = new StringAtom("DrawRectangle");
    public static StringAtom m6060 = new StringAtom("winp_Fields.PC_RECTANGLE");
    public static StringAtom m8290 = new StringAtom("SetClip");
    public static StringAtom m6170 = new StringAtom("winr_Fields.RC_DEVBITS");
    public static StringAtom z16249 = new StringAtom("winr_Fields.RC_PALETTE");
    public static StringAtom m6070 = new StringAtom("winp_Fields.PC_SCANLINE");
    public static StringAtom m5980 = new StringAtom("winl_Fields.LC_STYLED");
    public static StringAtom m6140 = new StringAtom("winr_Fields.RC_BIGFONT");
    public static StringAtom z13439 = new StringAtom("Left");
    public static StringAtom z12435 = new StringAtom("StringBuilderSupport.EnsureResize");
    /// <summary>
    /// "Dash" is a prefix of z12205 ("DashStyle"). A starts-with test for this text also accepts
    /// DashStyle, while an exact comparison does not.
    /// </summary>
    public static StringAtom m2206 = new StringAtom("Dash");
    public static StringAtom z17525 = new StringAtom("GraphicsManager.manager.GetBrush");
    public static StringAtom z17999 = new StringAtom("Truncate");
    public static StringAtom m8296 = new StringAtom("java.awt.Shape");
    public static StringAtom z12455 = new StringAtom("java.lang.String");
    public static StringAtom m8000 = new StringAtom("ClipBounds");
    public static StringAtom m2708 = new StringAtom("ToString");
    public static StringAtom z15849 = new StringAtom("winv_Fields.VERTRES");
    public static StringAtom z13009 = new StringAtom("System.Drawing.Image");
    public static StringAtom z18119 = new StringAtom("GraphicsManager.manager.GetTextBackgroundColor");
    public static StringAtom m4498 = new StringAtom("Equals");
    public static StringAtom z15157 = new StringAtom("FromArgb");
    public static StringAtom z15931 = new StringAtom("winl_Fields.LC_INTERIORS");
    public static StringAtom m7520 = new StringAtom("GraphicsManager.DrawString");
    public static StringAtom m6030 = new StringAtom("winp_Fields.PC_PATHS");
    public static StringAtom z13577 = new StringAtom("Top");
    public static StringAtom m4316 = new StringAtom("System.Drawing.Region");
    public static StringAtom m5314 = new StringAtom("winc_Fields.CC_INTERIORS");
    public static StringAtom m3302 = new StringAtom("field");
    public static StringAtom z15227 = new StringAtom("temp_Cursor");
    /// <summary>
    /// Equals the apostrophe (m7482), then m4316 ("System.Drawing.Region"), ".", m4498 ("Equals"),
    /// and a closing apostrophe. Each inner piece exists as its own field.
    /// </summary>
    public static StringAtom z14497 = new StringAtom("'System.Drawing.Region.Equals'");
    public static StringAtom z17631 = new StringAtom("'com.ms.awt.GraphicsX.drawNativeEdge'");
    public static StringAtom z12367 = new StringAtom("System.Char");
    public static StringAtom m5364 = new StringAtom("winc_Fields.CC_WIDE");
    public static StringAtom m7522 = new StringAtom("DrawString");
    public static StringAtom z17559 = new StringAtom("CreateRectangle");
    public static StringAtom m3538 = new StringAtom("Middle");
    public static StringAtom z16449 = new StringAtom("wint_Fields.TC_UA_ABLE");
    public static StringAtom m3660 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_RAISED'");
    public static StringAtom m3626 = new StringAtom("winb_Fields.BF_TOP");
    public static StringAtom z16239 = new StringAtom("winr_Fields.RC_OP_DX_OUTPUT");
    public static StringAtom m5650 = new StringAtom("winc_Fields.CURVECAPS");
    public static StringAtom m7432 = new StringAtom("DrawBorder3D");
    public static StringAtom z13519 = new StringAtom("winb_Fields.BF_MONO");
    public static StringAtom z17861 = new StringAtom("GraphicsManager.FillRectangle");
    public static StringAtom m6040 = new StringAtom("winp_Fields.PC_POLYGON");
    public static StringAtom z13373 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKEN'");
    public static StringAtom z13671 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_SUNKEN'");
    public static StringAtom z16269 = new StringAtom("winr_Fields.RC_SCALING");
    public static StringAtom z17561 = new StringAtom("Pixel");
    /// <summary>
    /// Holds only the apostrophe character, the same character that opens and closes each quoted
    /// literal in the table, such as z17519 and m6480.
    /// </summary>
    public static StringAtom m7482 = new StringAtom("'");
    public static StringAtom z15779 = new StringAtom("winn_Fields.NUMFONTS");
    public static StringAtom z16469 = new StringAtom("winv_Fields.VREFRESH");
    public static StringAtom z13489 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDTOPLEFT");
    public static StringAtom m3362 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISEDOUTER'");
    public static StringAtom m3006 = new StringAtom("Image");
    public static StringAtom m7092 = new StringAtom("Dialog");
    /// <summary>
    /// A one-character separator. m7330 ("System.Drawing") + "." + m5128 ("Color") gives exactly
    /// the text of m1988, "System.Drawing.Color".
    /// </summary>
    public static StringAtom z17483 = new StringAtom(".");
    public static StringAtom m6150 = new StringAtom("winr_Fields.RC_BITBLT");
    public static StringAtom z13395 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKENOUTER'");
    /// <summary>
    /// Joining z12121, m2122, z12123, z17431 and m7432 with "." reproduces this text exactly, five
    /// segments in all.
    /// </summary>
    public static StringAtom m7444 = new StringAtom("System.Windows.Forms.ControlPaint.DrawBorder3D");
    public static StringAtom z13303 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_FLAT'");
    public static StringAtom m7330 = new StringAtom("System.Drawing");
    public static StringAtom m3330 = new StringAtom("winb_Fields.BDR_OUTER");
    public static StringAtom m7504 = new StringAtom("ToByteArray");
    public static StringAtom z13661 = new StringAtom("wine_Fields.EDGE_RAISED");
    public static StringAtom m6130 = new StringAtom("winr_Fields.RC_BANDING");
    public static StringAtom z15905 = new StringAtom("wint_Fields.TECHNOLOGY");
    public static StringAtom m3416 = new StringAtom("Adjust");
    public static StringAtom m4496 = new StringAtom("'com.ms.fx.Region.equals'");
    public static StringAtom m2822 = new StringAtom("Parse");
    public static StringAtom z12125 = new StringAtom("Checked");
    public static StringAtom z11971 = new StringAtom("PenSupport.CreatePen");
    public static StringAtom m7558 = new StringAtom("DrawImage");
    public static StringAtom z11889 = new StringAtom("PenSupport.DrawEllipse");
    public static StringAtom z17735 = new StringAtom("DrawLines");
    public static StringAtom z15821 = new StringAtom("winn_Fields.NUMRESERVED");
    public static StringAtom z13479 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDBOTTOMRIGHT");
    /// <summary>
    /// Equals z12121 ("System") + "." + z17093 ("Single"). The short and full forms are kept as two
    /// separate atoms.
    /// </summary>
    public static StringAtom z11989 = new StringAtom("System.Single");
    public static StringAtom m5250 = new StringAtom("'com.ms.awt.CursorX.getType'");
    public static StringAtom z16891 = new StringAtom("GetHeight");
    public static StringAtom z11871 = new StringAtom("PenSupport.DrawLine");
    public static StringAtom m7556 = new StringAtom("'com.ms.awt.GraphicsX.drawImage'");
    public static StringAtom z15863 = new StringAtom("winp_Fields.PLANES");
    public static StringAtom z17349 = new StringAtom("System.Drawing.Rectangle");
    public static StringAtom z12707 = new StringAtom("Replace");
    public static StringAtom z17091 = new StringAtom("Font");
    public static StringAtom m6190 = new StringAtom("winr_Fields.RC_DIBTODEV");
    public static StringAtom z13341 = new StringAtom("Raised");
    public static StringAtom z16817 = new StringAtom("GetAscent");
    public static StringAtom z15679 = new StringAtom("winh_Fields.HORZRES");
    public static StringAtom m5990 = new StringAtom("winl_Fields.LC_WIDE");
    public static StringAtom z15233 = new StringAtom("'java.awt.Cursor.Cursor'");
    public static StringAtom z12123 = new StringAtom("Forms");
    public static StringAtom m7484 = new StringAtom("GraphicsManager.Bezier");
    public static StringAtom m7094 = new StringAtom("FontStyle");
    public static StringAtom z15215 = new StringAtom("System.Windows.Forms.Cursor");
    public static StringAtom m7348 = new StringAtom("IntersectClip");
    /// <summary>
    /// Shares its last segment, Color, with m1988 ("System.Drawing.Color"). Matching on the final
    /// segment alone cannot tell the two apart.
    /// </summary>
    public static StringAtom z1121 = new StringAtom("java.awt.Color");
    public static StringAtom m3638 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_BUMP'");
    public static StringAtom m3374 = new StringAtom("Sunken");
    public static StringAtom m5636 = new StringAtom("winc_Fields.COLORRES");
    public static StringAtom m5384 = new StringAtom("winc_Fields.CP_NONE");
    public static StringAtom z13351 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISEDINNER'");
    public static StringAtom m4406 = new StringAtom("IsVisible");
    public static StringAtom m7876 = new StringAtom("FillPie");
    public static StringAtom m6000 = new StringAtom("winl_Fields.LC_WIDESTYLED");
    public static StringAtom z16409 = new StringAtom("wint_Fields.TC_SA_INTEGER");
    public static StringAtom z16339 = new StringAtom("wint_Fields.TC_IA_ABLE");
    /// <summary>
    /// Equals m7482 + z15215 + m7482: the bare "System.Windows.Forms.Cursor" wrapped in
    /// apostrophes, two characters longer than z15215.
    /// </summary>
    public static StringAtom m5234 = new StringAtom("'System.Windows.Forms.Cursor'");
    public static StringAtom z13449 = new StringAtom("Right");
    public static StringAtom m7860 = new StringAtom("'com.ms.awt.GraphicsX.fill3DRect'");
    public static StringAtom z15707 = new StringAtom("wind_Fields.DRIVERVERSION");
    public static StringAtom z16943 = new StringAtom("'java.awt.FontMetrics.getMaxDecent'");
    public static StringAtom m3396 = new StringAtom("SunkenOuter");
    public static StringAtom m4616 = new StringAtom("X");
    public static StringAtom m5324 = new StringAtom("winc_Fields.CC_NONE");
    public static StringAtom z12203 = new StringAtom("Drawing");
    public static StringAtom z13385 = new StringAtom("SunkenInner");
    public static StringAtom m7254 = new StringAtom("Strikeout");
    public static StringAtom m7404 = new StringAtom("GraphicsManager.CreateGraphics");
    public static StringAtom z13639 = new StringAtom("wine_Fields.EDGE_BUMP");
    public static StringAtom z14487 = new StringAtom("java.lang.Object");
    public static StringAtom z12205 = new StringAtom("DashStyle");
    public static StringAtom m5284 = new StringAtom("winc_Fields.CC_CHORD");
    public static StringAtom z15877 = new StringAtom("winp_Fields.POLYGONALCAPS");
    public static StringAtom m2176 = new StringAtom("Indeterminate");
    public static StringAtom m5582 = new StringAtom("wina_Fields.ASPECTXY");
    public static StringAtom z17719 = new StringAtom("CreateGraphicsPath");
    public static StringAtom z17479 = new StringAtom("Method");
    public static StringAtom m5680 = new StringAtom("winv_Fields.VERTSIZE");
    /// <summary>
    /// Three separate texts name a String: this bare word, m2582 ("System.String") and z12455
    /// ("java.lang.String"). Only m2582 equals z12121 + "." + this value.
    /// </summary>
    public static StringAtom z17523 = new StringAtom("String");
    public static StringAtom z12331 = new StringAtom("Solid");
    public static StringAtom z13499 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDTOPRIGHT");
    public static StringAtom z12135 = new StringAtom("Selectable");
    /// <summary>
    /// The last initializer in textual order. A field added below it is initialized after all of
    /// the above. Only an initializer that reads a field declared after it would see null, and none
    /// here does.
    /// </summary>
    public static StringAtom z12973 = new StringAtom("com.ms.fx.FxFill");
	}
}
