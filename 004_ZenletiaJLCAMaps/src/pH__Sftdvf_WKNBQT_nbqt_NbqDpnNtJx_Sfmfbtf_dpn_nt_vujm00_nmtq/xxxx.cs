/*
 * Caches symbol atoms for a fixed set of names, each fetched by passing a string literal to
 * SymbolTable.getSymbol and kept in a public static field of class xxxx. Other code can read a
 * field such as xxxx.m5662 instead of repeating the lookup with the same string. The lookups run
 * as the type's static field initializers, in the order the fields appear, before the first access
 * to any of these fields. The class has no methods, so callers need no particular call order. The
 * names mix the prefixes %, $, >>, supp- and logm- with bare short names, and each string literal
 * has its own field.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_vujm00_nmtq {
    /// <summary>
    /// Has no constructor, methods or instance members, so everything useful is in the static
    /// fields, reached through the type name. With no static constructor, the runtime may run the
    /// field initializers at any point up to the first static field access, not necessarily at that
    /// access.
    /// </summary>
    public class xxxx {
        
        
        /// <summary>
        /// Each field uses the same pattern: its initializer passes a literal name to
        /// SymbolTable.getSymbol and stores the returned SymbolAtom. The fields are public and not
        /// readonly, so an assignment anywhere replaces the atom for every later reader of that
        /// field. If any getSymbol call throws during initialization, the type initializer fails.
        /// After that, every access to any field of xxxx raises TypeInitializationException, not
        /// only the field whose lookup failed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8762 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%remove");
        
        
        /// <summary>
        /// &gt;&gt;not-map here, not-map at z15641 and internal-not-map at m6654 are three
        /// different literals with three separate lookups. A use site must choose the field whose
        /// string it means, because the field names give no hint of which is which.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15645 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
        
        
        /// <summary>
        /// &gt;&gt;new-decl shares its start with &gt;&gt;new-mods (z15713) and &gt;&gt;new-params
        /// (z15715), and &gt;&gt;old-params (m5644) also uses the &gt;&gt; prefix. These fields are
        /// scattered rather than grouped, so find a name by searching for its string, not its field
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5712 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16321 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tointarray");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6126 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6304 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array-access");
        
        
        /// <summary>
        /// %= here and %== at z16419 differ by one character, and $= at m7644 differs only in
        /// prefix. Every field has the same SymbolAtom type, so using one of these in place of
        /// another still compiles.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6580 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6306 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15809 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
        
        
        /// <summary>
        /// $integer matches %integer at m5720 by name only, since the two fields come from
        /// independent getSymbol calls. The same holds for $boolean/%boolean (z18201/m6280),
        /// $id/%id (m5828/m5622), $call/%call (m5640/m5662) and $dot/%dot (z15635/z15663).
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15821 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
        
        
        /// <summary>
        /// %new and %new-array at z17361 are separate literals, each with its own field and its own
        /// lookup, even though one name begins with the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15769 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5770 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15827 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16419 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15661 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15719 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5720 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15641 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
        
        
        /// <summary>
        /// p3 belongs to the names p, p1, p2, p3, p4 and p5, held in z15771, m5636, z15637, z15655,
        /// m5656 and z15833. The field numbers do not follow the digits: p2 is in z15637 and p3 in
        /// z15655, while p1 is in m5636. Check each use against the string rather than guessing
        /// from a neighbouring field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15655 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6128 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6062 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5644 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15665 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15667 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15663 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5718 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5662 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15771 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16305 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5660 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15635 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5640 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5636 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5622 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5618 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6654 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-not-map");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5834 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$byte");
        
        
        /// <summary>
        /// a, b at m5632 and c at z17641 are stored like every other name; the string literal is
        /// the only record of which letter a field holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15631 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15787 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6280 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15717 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6618 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15713 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15637 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        
        
        /// <summary>
        /// %variable and %var at m5718 are both kept. Each comes from its own literal, so neither
        /// field stands in for the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5716 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5788 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5714 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5828 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5666 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6124 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5656 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15833 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15715 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16019 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");
        
        
        /// <summary>
        /// The whole string, trailing digits included, is the literal passed to getSymbol; it must
        /// match character for character to look up the same name. logm-different-exceptions-thrown
        /// at z16063 is the other logm- name here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16267 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5810 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$short");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16063 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-different-exceptions-thrown");
        
        
        /// <summary>
        /// supp-addtoarray and the other supp- names, such as supp-addranges at m6144 and supp-sort
        /// at z18761, are plain fields like the rest. Nothing in the class groups them, so adding
        /// one means adding a field with its own getSymbol call.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16125 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-addtoarray");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6144 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-addranges");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6174 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-appendtostringbuffer");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16307 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<<");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6392 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-createarraylist");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6598 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6630 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getstringitems");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8080 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17245 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-multicomparer");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17345 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-moveintarray");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17361 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-array");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7400 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-removeintarray");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7530 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-queuepop");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7644 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17641 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$long");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18201 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18515 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
        
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8592 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-xor");
        
        
        /// <summary>
        /// This initializer runs last, since the field initializers execute top to bottom. A field
        /// added below this one is looked up after it, and its failure would still fail the whole
        /// type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18761 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-sort");
    }
}
