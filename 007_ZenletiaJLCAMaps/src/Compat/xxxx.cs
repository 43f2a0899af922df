/*
 * Holds, as public static fields of one class, the SymbolAtom values that SymbolTable.getSymbol
 * returns for a fixed set of names. Other code can refer to them by field instead of looking each
 * name up by string. Each field is set by its own initializer and no method exists, so the class
 * has no behaviour beyond these lookups. The runtime runs the initializers in textual order before
 * any of these fields is first read. That means every getSymbol call here happens once per
 * application domain, and a throwing call would surface as a TypeInitializationException on first
 * access to any field.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.Compat{
/// <summary>
/// Each field name is paired with exactly one name string. The numeric parts of the field names do
/// not follow the text of the names or the declaration order: p14 comes before p4, and p1 comes
/// after p12. So a new entry can go anywhere, and a field's position says nothing about its symbol.
/// Look up fields by the string they pass, not by their neighbours.
/// </summary>
public class xxxx
{
/// <summary>
/// Most strings from here on share the "supp-" prefix and are otherwise lower-case and
/// hyphen-separated. getSymbol receives the full string with the prefix included, so a caller
/// comparing against these atoms must match the whole text, not just the part after "supp-".
/// </summary>
public static SymbolAtom z19385 = SymbolTable.getSymbol("supp-textmetric");
public static SymbolAtom m9430 = SymbolTable.getSymbol("supp-enumlogfont");
public static SymbolAtom m9534 = SymbolTable.getSymbol("supp-enumlogfontex-x");
public static SymbolAtom m9720 = SymbolTable.getSymbol("supp-enumreslangproc");
public static SymbolAtom z19765 = SymbolTable.getSymbol("supp-enumresnameproc");
public static SymbolAtom m9810 = SymbolTable.getSymbol("supp-enumrestypeproc");
public static SymbolAtom z19855 = SymbolTable.getSymbol("supp-eventmsg");
public static SymbolAtom m9922 = SymbolTable.getSymbol("supp-extlogfont");
public static SymbolAtom z19923 = SymbolTable.getSymbol("supp-panose");
public static SymbolAtom z110039 = SymbolTable.getSymbol("supp-filetime");
/// <summary>
/// The doubled backslash is a C# escape, so the string passed is temp\_filetime with one literal
/// backslash before the underscore. Writing a single backslash would not compile, because \_ is not
/// a valid escape sequence. Writing the name without the backslash would look up a different
/// symbol.
/// </summary>
public static SymbolAtom m10070 = SymbolTable.getSymbol("temp\\_filetime");
public static SymbolAtom m10086 = SymbolTable.getSymbol("temp\\_param");
/// <summary>
/// The next four names begin with "%" and contain no hyphen. The last of them, on the line
/// declaring z110091, is "%&gt;&gt;", which differs from "&gt;&gt;old-params" further down. That
/// one carries the "&gt;&gt;" at the start of the name and has no "%" prefix.
/// </summary>
public static SymbolAtom m10088 = SymbolTable.getSymbol("%long");
public static SymbolAtom z110089 = SymbolTable.getSymbol("%cast");
public static SymbolAtom m10090 = SymbolTable.getSymbol("%integer");
public static SymbolAtom z110091 = SymbolTable.getSymbol("%>>");
public static SymbolAtom z110315 = SymbolTable.getSymbol("supp-findtext");
public static SymbolAtom m10390 = SymbolTable.getSymbol("supp-findtextex");
public static SymbolAtom z110437 = SymbolTable.getSymbol("supp-findtextexa");
public static SymbolAtom z110483 = SymbolTable.getSymbol("supp-fixed");
public static SymbolAtom m10522 = SymbolTable.getSymbol("supp-fontenumproc");
public static SymbolAtom z110605 = SymbolTable.getSymbol("supp-form-info-1");
public static SymbolAtom m10606 = SymbolTable.getSymbol("supp-size");
public static SymbolAtom z110607 = SymbolTable.getSymbol("supp-rectl");
public static SymbolAtom z110665 = SymbolTable.getSymbol("supp-gcp-results");
public static SymbolAtom z110773 = SymbolTable.getSymbol("supp-gdi32");
public static SymbolAtom z110779 = SymbolTable.getSymbol("supp-pixelformatdescriptor");
public static SymbolAtom m10780 = SymbolTable.getSymbol("supp-glyphmetrics");
public static SymbolAtom z110781 = SymbolTable.getSymbol("supp-mat2");
public static SymbolAtom m10782 = SymbolTable.getSymbol("supp-logbrush");
public static SymbolAtom z110783 = SymbolTable.getSymbol("supp-logpen");
public static SymbolAtom z110785 = SymbolTable.getSymbol("supp-lineddaproc");
public static SymbolAtom m10786 = SymbolTable.getSymbol("supp-logcolorspace");
public static SymbolAtom z110787 = SymbolTable.getSymbol("supp-xform");
public static SymbolAtom m10788 = SymbolTable.getSymbol("supp-icmenumproc");
public static SymbolAtom z110789 = SymbolTable.getSymbol("supp-metafilepict");
public static SymbolAtom m10790 = SymbolTable.getSymbol("supp-gobjenumprocbrush");
public static SymbolAtom z110791 = SymbolTable.getSymbol("supp-gobjenumprocpen");
public static SymbolAtom m10792 = SymbolTable.getSymbol("supp-logpalette");
public static SymbolAtom z110793 = SymbolTable.getSymbol("supp-paletteentry");
public static SymbolAtom m10794 = SymbolTable.getSymbol("supp-rasterizer-status");
/// <summary>
/// The names "p", "p1" through "p14" are all present, each in its own field. They are scattered
/// across the file rather than grouped together, so check the whole list for an existing entry
/// before adding another one.
/// </summary>
public static SymbolAtom m11302 = SymbolTable.getSymbol("p14");
public static SymbolAtom z112277 = SymbolTable.getSymbol(">>old-params");
public static SymbolAtom m12278 = SymbolTable.getSymbol(">>not-map");
public static SymbolAtom z18309 = SymbolTable.getSymbol("p4");
public static SymbolAtom z16205 = SymbolTable.getSymbol("p3");
/// <summary>
/// The bare "p" is a separate string from "p1" and the others, so it gets its own getSymbol call
/// and its own field. It is not a prefix of those names as far as the lookup is concerned.
/// </summary>
public static SymbolAtom m6136 = SymbolTable.getSymbol("p");
public static SymbolAtom z16141 = SymbolTable.getSymbol("remove-source-expression");
public static SymbolAtom m10776 = SymbolTable.getSymbol("supp-abcfloat");
/// <summary>
/// These names mix the prefixes "%" (as in %param, %call, %new, %id, %dot) and "$" (as in $dot,
/// $call, $super). The same word may appear under both prefixes, such as $dot and %dot. Those are
/// two distinct strings, each held in its own field.
/// </summary>
public static SymbolAtom z16145 = SymbolTable.getSymbol("->");
public static SymbolAtom z16131 = SymbolTable.getSymbol("a");
public static SymbolAtom z16135 = SymbolTable.getSymbol("$dot");
public static SymbolAtom m6144 = SymbolTable.getSymbol("%param");
public static SymbolAtom m6142 = SymbolTable.getSymbol("%call");
public static SymbolAtom m6168 = SymbolTable.getSymbol("%new");
public static SymbolAtom m6132 = SymbolTable.getSymbol("b");
public static SymbolAtom z16139 = SymbolTable.getSymbol("$call");
public static SymbolAtom z110797 = SymbolTable.getSymbol("supp-abortproc");
/// <summary>
/// Hyphenated names without "supp-" are looked up the same way as the rest. One example is
/// "get-win32api-classname", and another is "add-win32api" on the line declaring z16111. The prefix
/// has no effect on how this file stores them.
/// </summary>
public static SymbolAtom m6122 = SymbolTable.getSymbol("get-win32api-classname");
public static SymbolAtom z16121 = SymbolTable.getSymbol("%id");
public static SymbolAtom m6120 = SymbolTable.getSymbol("%dot");
public static SymbolAtom m10784 = SymbolTable.getSymbol("supp-abc");
public static SymbolAtom z16111 = SymbolTable.getSymbol("add-win32api");
public static SymbolAtom m6106 = SymbolTable.getSymbol("expression");
public static SymbolAtom m8742 = SymbolTable.getSymbol("p5");
public static SymbolAtom z110847 = SymbolTable.getSymbol("p6");
public static SymbolAtom m10874 = SymbolTable.getSymbol("p7");
public static SymbolAtom z110875 = SymbolTable.getSymbol("p8");
public static SymbolAtom m10876 = SymbolTable.getSymbol("p9");
public static SymbolAtom m11298 = SymbolTable.getSymbol("p10");
public static SymbolAtom z111299 = SymbolTable.getSymbol("p11");
public static SymbolAtom z110795 = SymbolTable.getSymbol("supp-bitmap");
public static SymbolAtom m10796 = SymbolTable.getSymbol("supp-bitmapcoreheader");
public static SymbolAtom m10774 = SymbolTable.getSymbol("supp-bitmapinfo256");
public static SymbolAtom z110777 = SymbolTable.getSymbol("supp-bitmapinfoheader");
public static SymbolAtom z19313 = SymbolTable.getSymbol("supp-charrange");
public static SymbolAtom m10778 = SymbolTable.getSymbol("supp-charsetinfo");
public static SymbolAtom z16119 = SymbolTable.getSymbol("supp-choosecolor");
public static SymbolAtom z16113 = SymbolTable.getSymbol("supp-choosefont");
/// <summary>
/// From here to the field m10082, the names are passed exactly as written. The text includes the
/// asterisks in "*statements-control*", the digits in "logm-optimized-future-1068" and the question
/// mark in "equal?" further down. Changing any character changes which atom the field holds.
/// </summary>
public static SymbolAtom z110071 = SymbolTable.getSymbol("declare-temp-var");
public static SymbolAtom z110073 = SymbolTable.getSymbol("add-pre-stats");
public static SymbolAtom m10074 = SymbolTable.getSymbol("*statements-control*");
public static SymbolAtom z110075 = SymbolTable.getSymbol("print-warning");
public static SymbolAtom m10076 = SymbolTable.getSymbol("logm-optimized-future-1068");
public static SymbolAtom z110077 = SymbolTable.getSymbol("%=");
public static SymbolAtom z110079 = SymbolTable.getSymbol("%this");
public static SymbolAtom m10080 = SymbolTable.getSymbol("current-class");
public static SymbolAtom m10082 = SymbolTable.getSymbol("$super");
public static SymbolAtom m11300 = SymbolTable.getSymbol("p12");
public static SymbolAtom z110775 = SymbolTable.getSymbol("supp-coloradjustment");
public static SymbolAtom m6204 = SymbolTable.getSymbol("p2");
public static SymbolAtom z16203 = SymbolTable.getSymbol("p1");
public static SymbolAtom z110081 = SymbolTable.getSymbol("equal?");
public static SymbolAtom m8846 = SymbolTable.getSymbol("supp-point");
public static SymbolAtom z18497 = SymbolTable.getSymbol("supp-rect");
public static SymbolAtom z110117 = SymbolTable.getSymbol("supp-filterkeys");
public static SymbolAtom z19381 = SymbolTable.getSymbol("supp-logfont");
public static SymbolAtom m8298 = SymbolTable.getSymbol("supp-dlgproc");
public static SymbolAtom m8344 = SymbolTable.getSymbol("supp-dlgtemplate");
public static SymbolAtom m7880 = SymbolTable.getSymbol("supp-devmode");
public static SymbolAtom z17835 = SymbolTable.getSymbol("supp-desktopenumproc");
public static SymbolAtom z18777 = SymbolTable.getSymbol("supp-drawtextparams");
public static SymbolAtom z18731 = SymbolTable.getSymbol("supp-drawstateproc");
/// <summary>
/// "supp-winm" is a separate string from the longer "supp-" names around it. getSymbol is called
/// with it alone, so it has its own field.
/// </summary>
public static SymbolAtom z16117 = SymbolTable.getSymbol("supp-winm");
public static SymbolAtom z111301 = SymbolTable.getSymbol("p13");
public static SymbolAtom m7060 = SymbolTable.getSymbol("supp-crgb");
public static SymbolAtom m6112 = SymbolTable.getSymbol("supp-comdlg32");
public static SymbolAtom m6114 = SymbolTable.getSymbol("supp-findreplace");
public static SymbolAtom z16115 = SymbolTable.getSymbol("supp-pagesetupdlg");
public static SymbolAtom m6116 = SymbolTable.getSymbol("supp-openfilename");
public static SymbolAtom m6118 = SymbolTable.getSymbol("supp-printdlg");
public static SymbolAtom z16283 = SymbolTable.getSymbol("supp-commtimeouts");
public static SymbolAtom m6352 = SymbolTable.getSymbol("supp-compareitemstruct");
public static SymbolAtom z16451 = SymbolTable.getSymbol("supp-compcolor");
public static SymbolAtom z16499 = SymbolTable.getSymbol("supp-comstat");
public static SymbolAtom m6618 = SymbolTable.getSymbol("supp-console-cursor-info");
public static SymbolAtom m6656 = SymbolTable.getSymbol("supp-console-screen-buffer-info");
public static SymbolAtom z16785 = SymbolTable.getSymbol("supp-coord");
public static SymbolAtom m6824 = SymbolTable.getSymbol("supp-copydatastruct");
public static SymbolAtom z16873 = SymbolTable.getSymbol("supp-cpinfo");
public static SymbolAtom m6922 = SymbolTable.getSymbol("supp-createstruct");
/// <summary>
/// "supp-drawitemstruct-x" and "supp-drawitemstruct" on the line declaring m8496 are two different
/// strings, each in its own field. The same holds for "supp-enumlogfontex-x" and
/// "supp-enumlogfontex", and for "supp-findtextex" and "supp-findtextexa".
/// </summary>
public static SymbolAtom m8600 = SymbolTable.getSymbol("supp-drawitemstruct-x");
public static SymbolAtom z17119 = SymbolTable.getSymbol("supp-currencyfmt");
public static SymbolAtom m7218 = SymbolTable.getSymbol("supp-cursorshape");
public static SymbolAtom z17305 = SymbolTable.getSymbol("supp-cwpretstruct");
public static SymbolAtom m7372 = SymbolTable.getSymbol("supp-cwpstruct");
public static SymbolAtom z17427 = SymbolTable.getSymbol("supp-datefmt-enumproc");
public static SymbolAtom m7472 = SymbolTable.getSymbol("supp-dcb");
public static SymbolAtom z17769 = SymbolTable.getSymbol("supp-deleteitemstruct");
public static SymbolAtom z18239 = SymbolTable.getSymbol("supp-devnames");
public static SymbolAtom m8428 = SymbolTable.getSymbol("supp-docinfo");
public static SymbolAtom m8496 = SymbolTable.getSymbol("supp-drawitemstruct");
public static SymbolAtom z110353 = SymbolTable.getSymbol("supp-findtexta");
public static SymbolAtom z18845 = SymbolTable.getSymbol("supp-dropstruct");
public static SymbolAtom m8924 = SymbolTable.getSymbol("supp-editstream");
public static SymbolAtom z18973 = SymbolTable.getSymbol("supp-endropfiles");
public static SymbolAtom m8974 = SymbolTable.getSymbol("supp-nmhdr");
public static SymbolAtom z19033 = SymbolTable.getSymbol("supp-enhmetaheader");
public static SymbolAtom m9312 = SymbolTable.getSymbol("supp-enprotected");
public static SymbolAtom z19379 = SymbolTable.getSymbol("supp-enumfontfamexproc");
public static SymbolAtom m9380 = SymbolTable.getSymbol("supp-enumlogfontex");
public static SymbolAtom m9382 = SymbolTable.getSymbol("supp-newtextmetricex");
public static SymbolAtom z19383 = SymbolTable.getSymbol("supp-fontsignature");
/// <summary>
/// The last initializer runs after all those above it. Any later field added here will likewise be
/// filled only after every earlier getSymbol call has returned.
/// </summary>
public static SymbolAtom m9384 = SymbolTable.getSymbol("supp-newtextmetric");
}
}
