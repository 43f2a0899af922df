/*
 * Holds a fixed set of symbol atoms as public static fields. Each atom is fetched once through
 * SymbolTable.getSymbol using the text name written beside it, and other code can then read the
 * field instead of repeating the lookup. There are no methods and no instance state. Static field
 * initializers run in declaration order, before any of these fields is first read. Each name,
 * including its %, $, >> or -> prefix, is passed to getSymbol exactly as written.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_ktq_ubhfyu00_nmtq {
    /// <summary>
    /// A field's string argument, not the field's name, decides which symbol it holds, so when
    /// searching for a symbol, search by that string. Renaming a field leaves its symbol unchanged
    /// but breaks any code that reads the field by its old name.
    /// </summary>
    public class xxxx {
        public static SymbolAtom z181521 = SymbolTable.getSymbol("a");
        /// <summary>
        /// "$dot" here and "%dot" in the last field are different strings, so the two fields are
        /// looked up under different names.
        /// </summary>
        public static SymbolAtom m81524 = SymbolTable.getSymbol("$dot");
        public static SymbolAtom m81514 = SymbolTable.getSymbol("%param");
        public static SymbolAtom z181513 = SymbolTable.getSymbol("%call");
        public static SymbolAtom m81512 = SymbolTable.getSymbol("%new");
        public static SymbolAtom z181507 = SymbolTable.getSymbol("b");
        /// <summary>
        /// "$call" is a different name from "%call" two fields above, so these two fields are
        /// separate lookups.
        /// </summary>
        public static SymbolAtom z181511 = SymbolTable.getSymbol("$call");
        /// <summary>
        /// "not-map" and "&gt;&gt;not-map" further down are passed as two different names.
        /// </summary>
        public static SymbolAtom z181547 = SymbolTable.getSymbol("not-map");
        public static SymbolAtom z181499 = SymbolTable.getSymbol("%id");
        public static SymbolAtom z181487 = SymbolTable.getSymbol("expression");
        /// <summary>
        /// "p2", "p1" and "p" are three distinct strings, so each of the three fields is looked up
        /// under its own name.
        /// </summary>
        public static SymbolAtom z182055 = SymbolTable.getSymbol("p2");
        public static SymbolAtom m81664 = SymbolTable.getSymbol("%=");
        public static SymbolAtom m82060 = SymbolTable.getSymbol("maps-add-pre-stats");
        public static SymbolAtom m81564 = SymbolTable.getSymbol(">>prop-decl");
        public static SymbolAtom z181535 = SymbolTable.getSymbol("%override");
        public static SymbolAtom m81498 = SymbolTable.getSymbol("supp-supportwebusercontrols");
        public static SymbolAtom z181617 = SymbolTable.getSymbol("supp-wcbase");
        public static SymbolAtom m81632 = SymbolTable.getSymbol("%abstract");
        public static SymbolAtom z182139 = SymbolTable.getSymbol("c");
        public static SymbolAtom z182069 = SymbolTable.getSymbol("get-support-classname");
        public static SymbolAtom z181565 = SymbolTable.getSymbol("%readonly");
        /// <summary>
        /// "$=" and "%=" are two different names, so they are looked up separately.
        /// </summary>
        public static SymbolAtom m82142 = SymbolTable.getSymbol("$=");
        public static SymbolAtom m82064 = SymbolTable.getSymbol("%static");
        public static SymbolAtom m81508 = SymbolTable.getSymbol("p");
        public static SymbolAtom m82066 = SymbolTable.getSymbol("$overrides");
        public static SymbolAtom z182067 = SymbolTable.getSymbol("method");
        public static SymbolAtom z182059 = SymbolTable.getSymbol("remove-source-expression");
        public static SymbolAtom z181493 = SymbolTable.getSymbol("supp-wcbodycontent");
        public static SymbolAtom z181707 = SymbolTable.getSymbol("%integer");
        public static SymbolAtom z181605 = SymbolTable.getSymbol("%variable");
        public static SymbolAtom m81606 = SymbolTable.getSymbol("%byval");
        public static SymbolAtom z181607 = SymbolTable.getSymbol("%var");
        public static SymbolAtom m81608 = SymbolTable.getSymbol("name");
        public static SymbolAtom m81494 = SymbolTable.getSymbol("supp-wciterationbase");
        public static SymbolAtom z181495 = SymbolTable.getSymbol("supp-wciterationimpl");
        public static SymbolAtom m81496 = SymbolTable.getSymbol("supp-wcbodybase");
        public static SymbolAtom z181497 = SymbolTable.getSymbol("supp-wcbodyimpl");
        public static SymbolAtom m82054 = SymbolTable.getSymbol("p1");
        public static SymbolAtom m81550 = SymbolTable.getSymbol(">>not-map");
        public static SymbolAtom m81492 = SymbolTable.getSymbol("add-support");
        public static SymbolAtom m81536 = SymbolTable.getSymbol(">>new-params");
        public static SymbolAtom z182065 = SymbolTable.getSymbol("%final");
        public static SymbolAtom m81534 = SymbolTable.getSymbol("%public");
        public static SymbolAtom z181533 = SymbolTable.getSymbol(">>new-mods");
        public static SymbolAtom m81532 = SymbolTable.getSymbol(">>new-decl");
        public static SymbolAtom z181531 = SymbolTable.getSymbol(">>old-params");
        /// <summary>
        /// "-&gt;" is passed to getSymbol exactly as written, the same as the word names.
        /// </summary>
        public static SymbolAtom m81528 = SymbolTable.getSymbol("->");
        public static SymbolAtom z181527 = SymbolTable.getSymbol("%dot");
    }
}
