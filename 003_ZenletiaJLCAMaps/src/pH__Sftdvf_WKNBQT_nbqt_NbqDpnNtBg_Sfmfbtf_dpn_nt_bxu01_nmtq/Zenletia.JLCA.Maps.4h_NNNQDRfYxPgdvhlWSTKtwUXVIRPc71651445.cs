/*
 * Holds a fixed set of symbol atoms as public static fields of xxxx, each set once from
 * SymbolTable.getSymbol with a literal name. Other code can then refer to an atom through its
 * field rather than through the name string. No method here reads or changes the fields. C# runs
 * the initializers in the order they appear, at some point before the first access to any of these
 * static fields.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_bxu01_nmtq
{
    using Zenletia.Kablok.Runtime.parser;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    
    public partial class xxxx
    {
        
        /// <summary>
        /// Most fields use the supp- prefix, and it is kept in both the string and the field name.
        /// Each atom is obtained by the string, not by the field name, so renaming a field leaves
        /// its atom unchanged, while editing the literal changes which atom the field holds.
        /// </summary>
        public static SymbolAtom suppNewTextMetric = SymbolTable.getSymbol("supp-newtextmetric");
        
        public static SymbolAtom suppXform = SymbolTable.getSymbol("supp-xform");
        
        public static SymbolAtom suppIcmEnumProc = SymbolTable.getSymbol("supp-icmenumproc");
        
        public static SymbolAtom suppMetafilePict = SymbolTable.getSymbol("supp-metafilepict");
        
        public static SymbolAtom suppGobjEnumProcBrush = SymbolTable.getSymbol("supp-gobjenumprocbrush");
        
        public static SymbolAtom suppGobjEnumProcPen = SymbolTable.getSymbol("supp-gobjenumprocpen");
        
        public static SymbolAtom suppLogPalette = SymbolTable.getSymbol("supp-logpalette");
        
        public static SymbolAtom suppPaletteEntry = SymbolTable.getSymbol("supp-paletteentry");
        
        /// <summary>
        /// The literal keeps the hyphen in rasterizer-status while the field name joins the words.
        /// A text search for the field name will not find the string.
        /// </summary>
        public static SymbolAtom suppRasterizerStatus = SymbolTable.getSymbol("supp-rasterizer-status");
        
        public static SymbolAtom suppBitmap = SymbolTable.getSymbol("supp-bitmap");
        
        public static SymbolAtom suppDocInfo = SymbolTable.getSymbol("supp-docinfo");
        
        public static SymbolAtom suppBitmapCoreHeader = SymbolTable.getSymbol("supp-bitmapcoreheader");
        
        public static SymbolAtom suppAbortProc = SymbolTable.getSymbol("supp-abortproc");
        
        public static SymbolAtom suppDeviceContexts = SymbolTable.getSymbol("supp-devicecontexts");
        
        /// <summary>
        /// Each of the five $ names (integer, assign, dot, call, id) has a % partner that differs
        /// only in its first character. For example, percentInteger is set from "%integer" and
        /// dollarInteger from "$integer". Swapping the literals would silently swap the atoms.
        /// </summary>
        public static SymbolAtom percentBoolean = SymbolTable.getSymbol("%boolean");
        
        public static SymbolAtom printWarning = SymbolTable.getSymbol("print-warning");
        
        /// <summary>
        /// arrow is set from the two-character name "-&gt;". The field name describes the shape,
        /// not the string.
        /// </summary>
        public static SymbolAtom arrow = SymbolTable.getSymbol("->");
        
        public static SymbolAtom dollarInteger = SymbolTable.getSymbol("$integer");
        
        public static SymbolAtom percentNew = SymbolTable.getSymbol("%new");
        
        public static SymbolAtom currentClass = SymbolTable.getSymbol("current-class");
        
        public static SymbolAtom mapCast = SymbolTable.getSymbol("map-cast");
        
        public static SymbolAtom percentInteger = SymbolTable.getSymbol("%integer");
        
        /// <summary>
        /// propDecl, newMods, notMapMarker and oldParams are the four fields whose strings begin
        /// with &gt;&gt;. The prefix is part of the string passed to getSymbol and does not appear
        /// in the field name.
        /// </summary>
        public static SymbolAtom propDecl = SymbolTable.getSymbol(">>prop-decl");
        
        public static SymbolAtom newMods = SymbolTable.getSymbol(">>new-mods");
        
        public static SymbolAtom percentPublic = SymbolTable.getSymbol("%public");
        
        public static SymbolAtom percentAssign = SymbolTable.getSymbol("%=");
        
        public static SymbolAtom dollarAssign = SymbolTable.getSymbol("$=");
        
        /// <summary>
        /// The symbol prefix exists only in the field name. The strings for symbolC, symbolA,
        /// symbolB and symbolP through symbolP6 are just "c", "a", "b", "p" and "p1" to "p6".
        /// </summary>
        public static SymbolAtom symbolC = SymbolTable.getSymbol("c");
        
        public static SymbolAtom removeSourceExpression = SymbolTable.getSymbol("remove-source-expression");
        
        public static SymbolAtom mapsAddPreStats = SymbolTable.getSymbol("maps-add-pre-stats");
        
        public static SymbolAtom notMap = SymbolTable.getSymbol("not-map");
        
        public static SymbolAtom percentDot = SymbolTable.getSymbol("%dot");
        
        public static SymbolAtom percentCall = SymbolTable.getSymbol("%call");
        
        public static SymbolAtom percentParam = SymbolTable.getSymbol("%param");
        
        public static SymbolAtom dollarId = SymbolTable.getSymbol("$id");
        
        /// <summary>
        /// symbolP holds "p", which is a different literal from symbolP1's "p1". The numbered
        /// fields are declared out of order (p2, p1, p4, p6, then p3, p5). This has no effect,
        /// because each initializer reads only its own literal and no other field.
        /// </summary>
        public static SymbolAtom symbolP = SymbolTable.getSymbol("p");
        
        /// <summary>
        /// Three fields come from three different strings: notMapMarker from "&gt;&gt;not-map",
        /// notMap from "not-map", and internalNotMap from "internal-not-map".
        /// </summary>
        public static SymbolAtom notMapMarker = SymbolTable.getSymbol(">>not-map");
        
        /// <summary>
        /// The trailing digits are part of the string, and the field name repeats them as they
        /// stand. Changing the number in one place but not the other makes the name and the atom
        /// disagree.
        /// </summary>
        public static SymbolAtom logmDiffReturnVal1043 = SymbolTable.getSymbol("logm-diff-return-val-1043");
        
        public static SymbolAtom addWin32Api = SymbolTable.getSymbol("add-win32api");
        
        public static SymbolAtom suppWinB = SymbolTable.getSymbol("supp-winb");
        
        public static SymbolAtom getWin32ApiClassName = SymbolTable.getSymbol("get-win32api-classname");
        
        public static SymbolAtom symbolP2 = SymbolTable.getSymbol("p2");
        
        public static SymbolAtom percentPlus = SymbolTable.getSymbol("%+");
        
        public static SymbolAtom percentCast = SymbolTable.getSymbol("%cast");
        
        public static SymbolAtom suppWinE = SymbolTable.getSymbol("supp-wine");
        
        public static SymbolAtom suppWinW = SymbolTable.getSymbol("supp-winw");
        
        public static SymbolAtom dollarCall = SymbolTable.getSymbol("$call");
        
        public static SymbolAtom percentNull = SymbolTable.getSymbol("%null");
        
        public static SymbolAtom logmMethDiffBehave1073 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        
        public static SymbolAtom expression = SymbolTable.getSymbol("expression");
        
        public static SymbolAtom symbolP1 = SymbolTable.getSymbol("p1");
        
        /// <summary>
        /// The field name typeOf drops both the leading hyphen and the trailing question mark of
        /// "-type-of?". The name alone therefore does not show the exact string used for the
        /// lookup.
        /// </summary>
        public static SymbolAtom typeOf = SymbolTable.getSymbol("-type-of?");
        
        public static SymbolAtom internalNotMap = SymbolTable.getSymbol("internal-not-map");
        
        public static SymbolAtom dollarDot = SymbolTable.getSymbol("$dot");
        
        public static SymbolAtom symbolP4 = SymbolTable.getSymbol("p4");
        
        public static SymbolAtom symbolP6 = SymbolTable.getSymbol("p6");
        
        public static SymbolAtom symbolA = SymbolTable.getSymbol("a");
        
        public static SymbolAtom oldParams = SymbolTable.getSymbol(">>old-params");
        
        public static SymbolAtom symbolB = SymbolTable.getSymbol("b");
        
        public static SymbolAtom suppWinC = SymbolTable.getSymbol("supp-winc");
        
        public static SymbolAtom percentId = SymbolTable.getSymbol("%id");
        
        public static SymbolAtom symbolP3 = SymbolTable.getSymbol("p3");
        
        public static SymbolAtom symbolP5 = SymbolTable.getSymbol("p5");
        
        public static SymbolAtom suppWinP = SymbolTable.getSymbol("supp-winp");
        
        public static SymbolAtom suppWinS = SymbolTable.getSymbol("supp-wins");
        
        public static SymbolAtom suppGdi32 = SymbolTable.getSymbol("supp-gdi32");
        
        public static SymbolAtom suppDevMode = SymbolTable.getSymbol("supp-devmode");
        
        public static SymbolAtom suppBitmapInfo256 = SymbolTable.getSymbol("supp-bitmapinfo256");
        
        public static SymbolAtom suppColorAdjustment = SymbolTable.getSymbol("supp-coloradjustment");
        
        public static SymbolAtom suppPoint = SymbolTable.getSymbol("supp-point");
        
        public static SymbolAtom suppSize = SymbolTable.getSymbol("supp-size");
        
        public static SymbolAtom suppAbcFloat = SymbolTable.getSymbol("supp-abcfloat");
        
        public static SymbolAtom suppBitmapInfoHeader = SymbolTable.getSymbol("supp-bitmapinfoheader");
        
        public static SymbolAtom suppCharsetInfo = SymbolTable.getSymbol("supp-charsetinfo");
        
        public static SymbolAtom suppRect = SymbolTable.getSymbol("supp-rect");
        
        public static SymbolAtom suppPixelFormatDescriptor = SymbolTable.getSymbol("supp-pixelformatdescriptor");
        
        public static SymbolAtom suppGlyphMetrics = SymbolTable.getSymbol("supp-glyphmetrics");
        
        public static SymbolAtom suppMat2 = SymbolTable.getSymbol("supp-mat2");
        
        public static SymbolAtom suppLogBrush = SymbolTable.getSymbol("supp-logbrush");
        
        public static SymbolAtom suppLogFont = SymbolTable.getSymbol("supp-logfont");
        
        public static SymbolAtom suppLogPen = SymbolTable.getSymbol("supp-logpen");
        
        public static SymbolAtom suppAbc = SymbolTable.getSymbol("supp-abc");
        
        public static SymbolAtom suppFontEnumProc = SymbolTable.getSymbol("supp-fontenumproc");
        
        public static SymbolAtom suppTextMetric = SymbolTable.getSymbol("supp-textmetric");
        
        public static SymbolAtom suppEnhMetaHeader = SymbolTable.getSymbol("supp-enhmetaheader");
        
        /// <summary>
        /// As with rasterizer-status, the literal keeps the hyphen in gcp-results while
        /// suppGcpResults joins the words.
        /// </summary>
        public static SymbolAtom suppGcpResults = SymbolTable.getSymbol("supp-gcp-results");
        
        public static SymbolAtom suppLineDdaProc = SymbolTable.getSymbol("supp-lineddaproc");
        
        public static SymbolAtom suppLogColorSpace = SymbolTable.getSymbol("supp-logcolorspace");
        
        public static SymbolAtom suppEnumFontFamExProc = SymbolTable.getSymbol("supp-enumfontfamexproc");
        
        public static SymbolAtom suppEnumLogFontEx = SymbolTable.getSymbol("supp-enumlogfontex");
        
        public static SymbolAtom suppNewTextMetricEx = SymbolTable.getSymbol("supp-newtextmetricex");
        
        public static SymbolAtom suppFontSignature = SymbolTable.getSymbol("supp-fontsignature");
        
        /// <summary>
        /// The constructor sets nothing, because every field in the class is static. Creating an
        /// instance gives no atoms beyond those already reached through the type.
        /// </summary>
        public xxxx()
        {
        }
    }
}
