#pragma warning disable 108
#pragma warning disable 162

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_mboh00_nmtq {
/// <summary>
/// The field names carry no meaning of their own. The string passed to getSymbol is what identifies
/// each atom, so look a field up by that string rather than by its name.
/// </summary>
public class xxxx {
    /// <summary>
    /// Initialisers run in textual order, so getSymbol is called for "%id" first and "%byval" last.
    /// An exception from any of these calls would surface as a type-initialisation failure the
    /// first time the class is used.
    /// </summary>
    public static SymbolAtom z11015 = SymbolTable.getSymbol("%id");
    public static SymbolAtom m2298 = SymbolTable.getSymbol("p5");
    public static SymbolAtom m2450 = SymbolTable.getSymbol("supp-getinstalledlanguages");
    public static SymbolAtom m2522 = SymbolTable.getSymbol("$char");
    public static SymbolAtom z11063 = SymbolTable.getSymbol("%variable");
    public static SymbolAtom z11011 = SymbolTable.getSymbol("expression");
    public static SymbolAtom m1070 = SymbolTable.getSymbol("p");
    public static SymbolAtom m1024 = SymbolTable.getSymbol("b");
    public static SymbolAtom z11065 = SymbolTable.getSymbol("%var");
    public static SymbolAtom z11027 = SymbolTable.getSymbol("$dot");
    public static SymbolAtom z11053 = SymbolTable.getSymbol("p2");
    /// <summary>
    /// "&gt;&gt;not-map" here and "not-map" further down are different strings and are looked up
    /// separately into separate fields. The same holds for "%dot" and "$dot", "%call" and "$call",
    /// and "%id" and "$id".
    /// </summary>
    public static SymbolAtom m1146 = SymbolTable.getSymbol(">>not-map");
    public static SymbolAtom z11031 = SymbolTable.getSymbol("%call");
    public static SymbolAtom z11385 = SymbolTable.getSymbol("supp-regkeyenumstring");
    /// <summary>
    /// Each "logm-" string is passed to getSymbol whole, numeric suffix included, so the three
    /// fields come from three distinct strings.
    /// </summary>
    public static SymbolAtom m1306 = SymbolTable.getSymbol("logm-different-type-field-1103");
    public static SymbolAtom m1586 = SymbolTable.getSymbol("logm-different-registry-access-1152");
    public static SymbolAtom z12297 = SymbolTable.getSymbol("p4");
    public static SymbolAtom m1386 = SymbolTable.getSymbol("get-support-classname");
    public static SymbolAtom z11119 = SymbolTable.getSymbol("%boolean");
    public static SymbolAtom z11565 = SymbolTable.getSymbol("-type-of?");
    public static SymbolAtom m1578 = SymbolTable.getSymbol("$integer");
    public static SymbolAtom m1086 = SymbolTable.getSymbol("%new");
    public static SymbolAtom z11087 = SymbolTable.getSymbol("current-class");
    public static SymbolAtom z11673 = SymbolTable.getSymbol("$array");
    public static SymbolAtom m1058 = SymbolTable.getSymbol("maps-add-pre-stats");
    public static SymbolAtom m1066 = SymbolTable.getSymbol("name");
    public static SymbolAtom z11173 = SymbolTable.getSymbol("%integer");
    public static SymbolAtom m1258 = SymbolTable.getSymbol("not-map");
    public static SymbolAtom z11305 = SymbolTable.getSymbol("print-warning");
    public static SymbolAtom m1380 = SymbolTable.getSymbol("add-support");
    public static SymbolAtom m1042 = SymbolTable.getSymbol(">>new-params");
    public static SymbolAtom z11041 = SymbolTable.getSymbol("%override");
    public static SymbolAtom m1040 = SymbolTable.getSymbol("%public");
    public static SymbolAtom z11039 = SymbolTable.getSymbol(">>new-mods");
    public static SymbolAtom m1038 = SymbolTable.getSymbol(">>new-decl");
    public static SymbolAtom z11439 = SymbolTable.getSymbol("map-cast");
    public static SymbolAtom z11083 = SymbolTable.getSymbol("p3");
    public static SymbolAtom z11057 = SymbolTable.getSymbol("remove-source-expression");
    public static SymbolAtom m1062 = SymbolTable.getSymbol("%new-modifier");
    public static SymbolAtom z11037 = SymbolTable.getSymbol(">>old-params");
    public static SymbolAtom m1034 = SymbolTable.getSymbol("%param");
    /// <summary>
    /// The fields are not sorted by name or by string, and no initialiser reads another field of
    /// this class.
    /// </summary>
    public static SymbolAtom z11033 = SymbolTable.getSymbol("->");
    public static SymbolAtom m1032 = SymbolTable.getSymbol("%dot");
    public static SymbolAtom z11185 = SymbolTable.getSymbol("internal-not-map");
    public static SymbolAtom m1674 = SymbolTable.getSymbol("$byte");
    public static SymbolAtom m1076 = SymbolTable.getSymbol("%array");
    public static SymbolAtom m1090 = SymbolTable.getSymbol("%protected");
    public static SymbolAtom z11023 = SymbolTable.getSymbol("a");
    public static SymbolAtom z11777 = SymbolTable.getSymbol("supp-regkeyenumerator");
    public static SymbolAtom m1340 = SymbolTable.getSymbol("%overloads");
    public static SymbolAtom z11381 = SymbolTable.getSymbol("supp-getenumvalue");
    /// <summary>
    /// "supp-regkeyenum", "supp-regkeyenumint", "supp-regkeyenumbytearray", "supp-regkeyenumstring"
    /// and "supp-regkeyenumerator" are separate full strings. Each is given to getSymbol exactly as
    /// written, so none of them is built from another.
    /// </summary>
    public static SymbolAtom m1382 = SymbolTable.getSymbol("supp-regkeyenum");
    public static SymbolAtom z11383 = SymbolTable.getSymbol("supp-regkeyenumint");
    public static SymbolAtom m1384 = SymbolTable.getSymbol("supp-regkeyenumbytearray");
    public static SymbolAtom m1052 = SymbolTable.getSymbol("p1");
    public static SymbolAtom z11463 = SymbolTable.getSymbol("logm-parameter-def-changed-1092");
    public static SymbolAtom m1566 = SymbolTable.getSymbol("$id");
    public static SymbolAtom m1030 = SymbolTable.getSymbol("$call");
    /// <summary>
    /// All fields are public and not readonly. Assigning one of them from anywhere changes the atom
    /// that every later reader of that field sees.
    /// </summary>
    public static SymbolAtom m1064 = SymbolTable.getSymbol("%byval");
}
}
