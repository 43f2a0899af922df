/*
 * Holds a fixed table of parser atoms as public static fields of one class. Most are string atoms
 * that name Java, com.ms.fx and .NET types, members, enum values and helper calls; seven are
 * integer atoms. The static constructor builds every atom once, before the first access to any
 * member of the class, so every reader shares the same instances. The fields are public and not
 * readonly, so any code can replace an atom, and every later reader sees the replacement. No
 * method here reads the atoms; other code reaches them through the class name.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_gy01_nmtq {
    /// <summary>
    /// The class has no instance members, so an instance of it carries no state; all data lives in
    /// the static fields below.
    /// </summary>
    public class xxxxx {
        /// <summary>
        /// Fields are declared in a different order from the one the static constructor assigns
        /// them in. Each assignment uses only a literal and reads no other field, so neither order
        /// changes any value.
        /// </summary>
        public static StringAtom m3626;
        public static StringAtom m3304;
        /// <summary>
        /// m392 is one of exactly seven IntegerAtom fields: m392, m3730, m3836, m3968, m3742, m3406
        /// and m3754. Every other field is a StringAtom, so code that reads a field must expect the
        /// matching atom type.
        /// </summary>
        public static IntegerAtom m392;
        public static StringAtom m3548;
        public static StringAtom z13567;
        public static StringAtom z13253;
        public static IntegerAtom m3730;
        public static StringAtom z11871;
        public static IntegerAtom m3836;
        public static IntegerAtom m3968;
        public static StringAtom z12691;
        public static IntegerAtom m3742;
        public static StringAtom m3330;
        public static StringAtom m3290;
        public static StringAtom z12331;
        public static StringAtom z12109;
        public static StringAtom m3374;
        public static StringAtom m4406;
        public static StringAtom m2166;
        /// <summary>
        /// m3406 is an integer atom like m392, but it holds a much larger literal than the other
        /// integers. Its value is set in the static constructor.
        /// </summary>
        public static IntegerAtom m3406;
        public static StringAtom z13373;
        public static StringAtom z11971;
        public static StringAtom z14561;
        public static StringAtom m2268;
        public static StringAtom m3006;
        public static StringAtom m4498;
        public static StringAtom z1105;
        public static StringAtom z13649;
        public static StringAtom z13009;
        public static StringAtom m2122;
        public static StringAtom z12135;
        public static StringAtom z13577;
        public static StringAtom z13427;
        public static StringAtom z11889;
        public static StringAtom z13341;
        public static StringAtom m3426;
        public static StringAtom z13305;
        public static StringAtom z13235;
        public static StringAtom m3660;
        public static StringAtom z13319;
        public static StringAtom z12123;
        public static StringAtom z12707;
        public static StringAtom m2206;
        public static StringAtom m4340;
        public static StringAtom m4356;
        public static StringAtom z14497;
        public static StringAtom z12821;
        public static StringAtom z12353;
        public static StringAtom z12125;
        public static StringAtom m3384;
        public static StringAtom z14487;
        public static StringAtom z14339;
        public static StringAtom z13519;
        public static StringAtom m2216;
        public static StringAtom m3672;
        public static StringAtom m3352;
        public static StringAtom m3538;
        public static StringAtom z13395;
        public static StringAtom z13449;
        public static StringAtom m3396;
        public static StringAtom z14327;
        public static StringAtom m4546;
        public static StringAtom m2026;
        public static StringAtom z14341;
        public static StringAtom z12635;
        public static StringAtom z12665;
        public static StringAtom m4496;
        public static StringAtom z12205;
        public static StringAtom m2176;
        public static StringAtom m2204;
        public static StringAtom m2124;
        public static StringAtom m1824;
        public static StringAtom m3340;
        public static StringAtom z12121;
        public static StringAtom z14607;
        public static StringAtom z13329;
        public static StringAtom z13597;
        public static StringAtom z11919;
        public static StringAtom z13661;
        public static StringAtom z13489;
        public static StringAtom z13509;
        public static StringAtom m2488;
        public static StringAtom z13459;
        public static StringAtom m4658;
        public static StringAtom z12715;
        public static StringAtom m4316;
        public static StringAtom m3416;
        public static StringAtom z13315;
        public static StringAtom z12203;
        public static StringAtom m3362;
        public static StringAtom z13479;
        public static StringAtom z13439;
        public static StringAtom z12435;
        public static StringAtom z14617;
        public static StringAtom m4616;
        public static StringAtom z13385;
        /// <summary>
        /// m3754 is the last of the seven integer atoms declared. It is assigned late in the
        /// constructor, after most of the string atoms, which has no effect on its value.
        /// </summary>
        public static IntegerAtom m3754;
        public static StringAtom z13351;
        public static StringAtom m4660;
        public static StringAtom m3638;
        public static StringAtom z12365;
        public static StringAtom z14779;
        public static StringAtom z13303;
        public static StringAtom z1121;
        public static StringAtom z14439;
        public static StringAtom m3302;
        public static StringAtom m1988;
        public static StringAtom z14451;
        public static StringAtom z13469;
        public static StringAtom m2896;
        public static StringAtom z12723;
        public static StringAtom z13671;
        public static StringAtom m2708;
        public static StringAtom z11989;
        public static StringAtom z12367;
        public static StringAtom m3650;
        public static StringAtom z13363;
        public static StringAtom m1978;
        public static StringAtom z12823;
        public static StringAtom z13607;
        public static StringAtom z12973;
        public static StringAtom z13587;
        public static StringAtom z14629;
        public static StringAtom z13499;
        public static StringAtom m1874;
        public static StringAtom z12515;
        public static StringAtom m2822;
        public static StringAtom z12447;
        public static StringAtom z12455;
        public static StringAtom m2582;
        public static StringAtom m1904;
        public static StringAtom m2186;
        public static StringAtom z14471;
        public static StringAtom z13639;
        public static StringAtom m3234;
        /// <summary>
        /// Until the static constructor has run, every field here is null. C# runs that constructor
        /// before the first access to any of these fields, so outside code never sees a null atom
        /// unless it assigns one itself.
        /// </summary>
        public static StringAtom z12867;
        /// <summary>
        /// The type initializer runs at most once per application domain. If any StringAtom or
        /// IntegerAtom constructor throws here, the runtime marks the type as failed. Every later
        /// access to any field then throws TypeInitializationException instead of returning an
        /// atom.
        /// </summary>
        static xxxxx() {
            // Entries such as "winb_Fields.BF_TOP" keep the dotted path inside one string rather
            // than splitting it into segments. A lookup must therefore match the whole dotted
            // text.
            m3626 = new StringAtom("winb_Fields.BF_TOP");
            // The same type name can appear in two forms. m3304 holds the short name
            // "Border3DStyle" and m3290 holds the full "System.Windows.Forms.Border3DStyle". As
            // plain strings the two forms are not equal, so each form needs its own atom.
            m3304 = new StringAtom("Border3DStyle");
            // Integer atoms take their numbers as plain literals. For example, m392 is built from
            // 1 and m3730 from 8, with no computation involved.
            m392 = new IntegerAtom(1);
            m3548 = new StringAtom("winb_Fields.BF_RECT");
            // Some literals carry single quotes inside the string, as in
            // "'com.ms.fx.IFxGraphicsConstants.BF_SOFT'". The quotes are part of the text handed
            // to StringAtom, so this atom and an unquoted name are different strings.
            z13567 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_SOFT'");
            z13253 = new StringAtom("Tile");
            m3730 = new IntegerAtom(8);
            // Helper calls such as "PenSupport.DrawLine" are stored as one dotted string each,
            // holding both the class name and the member name.
            z11871 = new StringAtom("PenSupport.DrawLine");
            m3836 = new IntegerAtom(10);
            m3968 = new IntegerAtom(9);
            z12691 = new StringAtom("StringBuilderSupport.SetText");
            m3742 = new IntegerAtom(13);
            m3330 = new StringAtom("winb_Fields.BDR_OUTER");
            m3290 = new StringAtom("System.Windows.Forms.Border3DStyle");
            z12331 = new StringAtom("Solid");
            // AccessibleStates appears twice as well. z12109 holds the full name, and m2124
            // further down holds the short name.
            z12109 = new StringAtom("System.Windows.Forms.AccessibleStates");
            m3374 = new StringAtom("Sunken");
            m4406 = new StringAtom("IsVisible");
            m2166 = new StringAtom("HotTracked");
            // m3406 is built from the literal 3840.
            m3406 = new IntegerAtom(3840);
            z13373 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKEN'");
            z11971 = new StringAtom("PenSupport.CreatePen");
            z14561 = new StringAtom("RegionManager.intersectInteger");
            m2268 = new StringAtom("PenSupport.CreateStyledPen");
            m3006 = new StringAtom("Image");
            m4498 = new StringAtom("Equals");
            z1105 = new StringAtom("com.ms.fx.BaseColor");
            z13649 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_ETCHED'");
            z13009 = new StringAtom("System.Drawing.Image");
            // "Windows", "Forms", "System", "Drawing" and "Drawing2D" are stored as single
            // namespace segments. They sit alongside atoms that hold full dotted names, such as
            // "System.Drawing.Pen".
            m2122 = new StringAtom("Windows");
            z12135 = new StringAtom("Selectable");
            z13577 = new StringAtom("Top");
            z13427 = new StringAtom("Bottom");
            z11889 = new StringAtom("PenSupport.DrawEllipse");
            z13341 = new StringAtom("Raised");
            m3426 = new StringAtom("Border3DSide");
            z13305 = new StringAtom("Flat");
            z13235 = new StringAtom("Clamp");
            m3660 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_RAISED'");
            z13319 = new StringAtom("winb_Fields.BDR_INNER");
            z12123 = new StringAtom("Forms");
            z12707 = new StringAtom("Replace");
            m2206 = new StringAtom("Dash");
            // Member names with a lowercase first letter, like 'com.ms.fx.Region.clone', are kept
            // in their own quoted atoms. Separate atoms hold the .NET spellings, such as "Clone"
            // and 'System.Drawing.Region.Equals'.
            m4340 = new StringAtom("'com.ms.fx.Region.clone'");
            m4356 = new StringAtom("RegionManager.CombineRegion");
            z14497 = new StringAtom("'System.Drawing.Region.Equals'");
            // "bool" is stored as the keyword text. Other types, such as "System.Single" and
            // "System.Char", are stored under their full names.
            z12821 = new StringAtom("bool");
            z12353 = new StringAtom("System.Text.StringBuilder");
            z12125 = new StringAtom("Checked");
            m3384 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKENINNER'");
            z14487 = new StringAtom("java.lang.Object");
            // "method" and the later "field" (m3302) are lowercase words. They name kinds of
            // members, not members themselves.
            z14339 = new StringAtom("method");
            z13519 = new StringAtom("winb_Fields.BF_MONO");
            m2216 = new StringAtom("Dot");
            m3672 = new StringAtom("wine_Fields.EDGE_SUNKEN");
            m3352 = new StringAtom("RaisedInner");
            m3538 = new StringAtom("Middle");
            z13395 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_SUNKENOUTER'");
            z13449 = new StringAtom("Right");
            m3396 = new StringAtom("SunkenOuter");
            // The RegionManager entries form a group of helper names: GetAND, GetOR, GetXOR,
            // GetDIFF, CombineRegion, CreateRegion and intersectInteger. Each is one dotted
            // string.
            z14327 = new StringAtom("RegionManager.GetAND");
            m4546 = new StringAtom("GetHashCode");
            m2026 = new StringAtom("Width");
            z14341 = new StringAtom("Clone");
            z12635 = new StringAtom("Capacity");
            z12665 = new StringAtom("Remove");
            m4496 = new StringAtom("'com.ms.fx.Region.equals'");
            z12205 = new StringAtom("DashStyle");
            m2176 = new StringAtom("Indeterminate");
            m2204 = new StringAtom("Drawing2D");
            m2124 = new StringAtom("AccessibleStates");
            m1824 = new StringAtom("System.Drawing.Pen");
            m3340 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISED'");
            z12121 = new StringAtom("System");
            z14607 = new StringAtom("Translate");
            // This literal reads "IFxGraphicsConstant" while the neighbouring quoted entries read
            // "IFxGraphicsConstants". As strings they differ, so matching code sees whatever is
            // written here.
            z13329 = new StringAtom("'com.ms.fx.IFxGraphicsConstant.BDR_OUTER'");
            z13597 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_TOPRIGHT'");
            z11919 = new StringAtom("PenSupport.DrawRectangle");
            z13661 = new StringAtom("wine_Fields.EDGE_RAISED");
            // The four BF_DIAGONAL_END* entries and plain BF_DIAGONAL are separate atoms. Matching
            // one of them never matches another, because the strings differ.
            z13489 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDTOPLEFT");
            z13509 = new StringAtom("winb_Fields.BF_FLAT");
            m2488 = new StringAtom("Length");
            z13459 = new StringAtom("winb_Fields.BF_DIAGONAL");
            m4658 = new StringAtom("RegionManager.CreateRegion");
            z12715 = new StringAtom("NewParam2");
            m4316 = new StringAtom("System.Drawing.Region");
            m3416 = new StringAtom("Adjust");
            z13315 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_INNER'");
            z12203 = new StringAtom("Drawing");
            m3362 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISEDOUTER'");
            z13479 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDBOTTOMRIGHT");
            z13439 = new StringAtom("Left");
            z12435 = new StringAtom("StringBuilderSupport.EnsureResize");
            z14617 = new StringAtom("Y");
            m4616 = new StringAtom("X");
            z13385 = new StringAtom("SunkenInner");
            // m3754 is built from the literal 127.
            m3754 = new IntegerAtom(127);
            z13351 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_RAISEDINNER'");
            // Java type names such as "java.awt.Rectangle", "java.awt.Color" and
            // "java.lang.String" are stored beside .NET names such as "System.Drawing.Color" and
            // "System.String". Both forms are reachable as separate fields.
            m4660 = new StringAtom("java.awt.Rectangle");
            m3638 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_BUMP'");
            z12365 = new StringAtom("Append");
            z14779 = new StringAtom("RegionManager.GetXOR");
            z13303 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BDR_FLAT'");
            z1121 = new StringAtom("java.awt.Color");
            z14439 = new StringAtom("RegionManager.GetDIFF");
            m3302 = new StringAtom("field");
            m1988 = new StringAtom("System.Drawing.Color");
            z14451 = new StringAtom("MakeEmpty");
            z13469 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDBOTTOMLEFT");
            m2896 = new StringAtom("java.awt.Image");
            z12723 = new StringAtom("System.Drawing.TextureBrush");
            z13671 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.EDGE_SUNKEN'");
            m2708 = new StringAtom("ToString");
            z11989 = new StringAtom("System.Single");
            z12367 = new StringAtom("System.Char");
            m3650 = new StringAtom("wine_Fields.EDGE_ETCHED");
            z13363 = new StringAtom("RaisedOuter");
            m1978 = new StringAtom("com.ms.fx.FxColor");
            z12823 = new StringAtom("FalseString");
            z13607 = new StringAtom("winb_Fields.BF_RIGHT");
            z12973 = new StringAtom("com.ms.fx.FxFill");
            z13587 = new StringAtom("'com.ms.fx.IFxGraphicsConstants.BF_TOPLEFT'");
            z14629 = new StringAtom("RegionManager.GetOR");
            z13499 = new StringAtom("winb_Fields.BF_DIAGONAL_ENDTOPRIGHT");
            // "GraphicsManager.manager.GetColor" has three dots, unlike the two-part helper names
            // above, and is still a single atom.
            m1874 = new StringAtom("GraphicsManager.manager.GetColor");
            z12515 = new StringAtom("Insert");
            m2822 = new StringAtom("Parse");
            z12447 = new StringAtom("StringBuilderSupport.CreateText");
            z12455 = new StringAtom("java.lang.String");
            m2582 = new StringAtom("System.String");
            m1904 = new StringAtom("PenSupport.DrawPolygon");
            m2186 = new StringAtom("Pressed");
            z14471 = new StringAtom("com.ms.fx.Region");
            z13639 = new StringAtom("wine_Fields.EDGE_BUMP");
            m3234 = new StringAtom("WrapMode");
            // This is the last assignment. Once it runs, the constructor returns and every field
            // declared above holds a non-null atom.
            z12867 = new StringAtom("FillRectangle");
        }        
    }
}
