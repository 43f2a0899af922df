/*
 * Resolves a fixed list of name strings into SymbolAtom objects once, keeping each as a public
 * static field of the partial class xxxx. The rest of the class can then use these atoms directly
 * instead of calling SymbolTable.getSymbol with a string each time. Every field follows the same
 * pattern: its string goes to SymbolTable.getSymbol when the type's static fields are initialized,
 * before the class is first used. No field here reads another, so their order within this file
 * does not matter.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_tfdvsjuz00_nmtq
{
    public partial class xxxx
    {
        /// <summary>
        /// Each string goes to getSymbol exactly as written, including leading markers such as %,
        /// $, &gt;&gt; and asterisks, so changing one character asks the table for a different
        /// symbol. Within this file the initializers run top to bottom. C# leaves their order
        /// unspecified relative to static fields declared in other parts of the partial class, so
        /// no initializer here should read a field from another part.
        /// </summary>
        public static SymbolAtom m40460 = SymbolTable.getSymbol("%id");
        public static SymbolAtom z140493 = SymbolTable.getSymbol("%dot");
        /// <summary>
        /// Each supp- name here and below has its own field and its own lookup; adding a second
        /// field with the same string would make another getSymbol call, not copy this field.
        /// </summary>
        public static SymbolAtom z141455 = SymbolTable.getSymbol("supp-digitalsignature");
        public static SymbolAtom m40532 = SymbolTable.getSymbol(">>old-params");
        public static SymbolAtom m41676 = SymbolTable.getSymbol("c");
        /// <summary>
        /// Pairs that differ only by prefix, such as "$dot" and "%dot" or "$=" and "%=", are
        /// different strings and are resolved separately.
        /// </summary>
        public static SymbolAtom z141679 = SymbolTable.getSymbol("$=");
        public static SymbolAtom z141387 = SymbolTable.getSymbol("internal-not-map");
        public static SymbolAtom z140563 = SymbolTable.getSymbol("%ref-param");
        public static SymbolAtom z141449 = SymbolTable.getSymbol("%remove");
        public static SymbolAtom z141359 = SymbolTable.getSymbol("$long");
        public static SymbolAtom z141089 = SymbolTable.getSymbol("$byte");
        public static SymbolAtom m40492 = SymbolTable.getSymbol("supp-digestinputsupport");
        public static SymbolAtom m40608 = SymbolTable.getSymbol("supp-digestoutputsupport");
        public static SymbolAtom m40844 = SymbolTable.getSymbol("supp-keypairsupport");
        public static SymbolAtom z140845 = SymbolTable.getSymbol("supp-privatekeysupport");
        public static SymbolAtom m40846 = SymbolTable.getSymbol("supp-publickeysupport");
        public static SymbolAtom z140515 = SymbolTable.getSymbol("p2");
        public static SymbolAtom m40468 = SymbolTable.getSymbol("p");
        public static SymbolAtom m41288 = SymbolTable.getSymbol("maps-add-pre-stats");
        public static SymbolAtom m41450 = SymbolTable.getSymbol("print-warning");
        public static SymbolAtom m41106 = SymbolTable.getSymbol("$array");
        public static SymbolAtom z141451 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        public static SymbolAtom m40488 = SymbolTable.getSymbol("supp-tobytearray");
        public static SymbolAtom z141447 = SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// The asterisks around this name are part of the string passed to getSymbol.
        /// </summary>
        public static SymbolAtom m41448 = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom z140489 = SymbolTable.getSymbol("supp-tosbytearray");
        public static SymbolAtom m40546 = SymbolTable.getSymbol("%=");
        public static SymbolAtom m41088 = SymbolTable.getSymbol("-type-of?");
        public static SymbolAtom m41408 = SymbolTable.getSymbol("supp-digitalsignaturesupport");
        public static SymbolAtom z140559 = SymbolTable.getSymbol("p3");
        public static SymbolAtom z140487 = SymbolTable.getSymbol("add-support");
        public static SymbolAtom z140491 = SymbolTable.getSymbol("supp-messagedigestsupport");
        public static SymbolAtom m40494 = SymbolTable.getSymbol("get-support-classname");
        /// <summary>
        /// Short names such as "p1" to "p3", "a", "b" and "c" are resolved the same way as the
        /// longer ones; only the string passed in tells these fields apart.
        /// </summary>
        public static SymbolAtom m40514 = SymbolTable.getSymbol("p1");
        public static SymbolAtom m40760 = SymbolTable.getSymbol("supp-keysupport");
        public static SymbolAtom z140533 = SymbolTable.getSymbol(">>not-map");
        public static SymbolAtom m40452 = SymbolTable.getSymbol("not-map");
        public static SymbolAtom z141179 = SymbolTable.getSymbol(">>new-params");
        public static SymbolAtom z141273 = SymbolTable.getSymbol("supp-securerandomsupport");
        public static SymbolAtom z141177 = SymbolTable.getSymbol("%public");
        public static SymbolAtom m41176 = SymbolTable.getSymbol(">>new-mods");
        public static SymbolAtom z141175 = SymbolTable.getSymbol(">>new-decl");
        public static SymbolAtom m41184 = SymbolTable.getSymbol("%boolean");
        /// <summary>
        /// getSymbol takes only the name string, so symbols such as "-&gt;" and "-type-of?" are
        /// looked up like any other name.
        /// </summary>
        public static SymbolAtom m40476 = SymbolTable.getSymbol("->");
        public static SymbolAtom z141287 = SymbolTable.getSymbol("remove-source-expression");
        public static SymbolAtom m40502 = SymbolTable.getSymbol("a");
        public static SymbolAtom z140505 = SymbolTable.getSymbol("$dot");
        public static SymbolAtom z141453 = SymbolTable.getSymbol("string-append");
        public static SymbolAtom z140475 = SymbolTable.getSymbol("%param");
        public static SymbolAtom m40474 = SymbolTable.getSymbol("current-class");
        public static SymbolAtom m41210 = SymbolTable.getSymbol("%integer");
        public static SymbolAtom m40472 = SymbolTable.getSymbol("%new");
        public static SymbolAtom z140467 = SymbolTable.getSymbol("b");
        public static SymbolAtom z140471 = SymbolTable.getSymbol("$call");
        public static SymbolAtom z140473 = SymbolTable.getSymbol("%call");
        public static SymbolAtom m40490 = SymbolTable.getSymbol("supp-readinput");
        public static SymbolAtom m40448 = SymbolTable.getSymbol("expression");
        public static SymbolAtom m41180 = SymbolTable.getSymbol("%variable");
        public static SymbolAtom z141181 = SymbolTable.getSymbol("%byval");
        public static SymbolAtom m41182 = SymbolTable.getSymbol("%var");
        public static SymbolAtom z141183 = SymbolTable.getSymbol("name");
        /// <summary>
        /// These fields are public, static and not readonly, so assigning a new atom to one, say
        /// m41178, changes what every user of that field sees for the rest of the process.
        /// </summary>
        public static SymbolAtom m41178 = SymbolTable.getSymbol("%override");
    }

}
