/*
 * Looks up a fixed set of names once through SymbolTable.getSymbol and keeps each resulting
 * SymbolAtom in a public static field. Other code can then use the atom by field name instead of
 * passing the string again. The type holds only these fields, with no methods and no constructor.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu_iuuq00_nmtq
{
    using Zenletia.Kablok.Runtime.parser;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    /// <summary>
    /// Contains static symbols.
    /// </summary>
    public class xxxx
    {
        /// <summary>
        /// With no static constructor, C# may run these initializers at any point before the first
        /// static field access, in the order they appear in the text, and runs them once per
        /// application domain.
        /// </summary>
        public static SymbolAtom z173715 = SymbolTable.getSymbol("%boolean");

        /// <summary>
        /// The fields are static but not readonly, so an assignment anywhere replaces the atom for
        /// every reader from then on.
        /// </summary>
        public static SymbolAtom m75818 = SymbolTable.getSymbol("%?");

        /// <summary>
        /// The literal is the only input to each lookup, and the asterisks belong to it. Editing a
        /// literal rebinds the field, while callers keep using the same field name.
        /// </summary>
        public static SymbolAtom m75702 = SymbolTable.getSymbol("*current-statement*");

        public static SymbolAtom z174123 = SymbolTable.getSymbol("%valinarray");

        public static SymbolAtom z173847 = SymbolTable.getSymbol("supp-singlethreadmodel");

        public static SymbolAtom m75718 = SymbolTable.getSymbol("supp-getsessionparameternames");

        public static SymbolAtom m73868 = SymbolTable.getSymbol("smap+modif-method");

        public static SymbolAtom z175819 = SymbolTable.getSymbol("%>");

        public static SymbolAtom m75654 = SymbolTable.getSymbol("%paren");

        /// <summary>
        /// This is one of four fields, for the names p, p1, p2 and p3, which are declared apart
        /// from one another. Each one is its own lookup with its own field.
        /// </summary>
        public static SymbolAtom z173619 = SymbolTable.getSymbol("p2");

        public static SymbolAtom z173749 = SymbolTable.getSymbol("p");

        public static SymbolAtom m73708 = SymbolTable.getSymbol("maps-add-pre-stats");

        public static SymbolAtom z173709 = SymbolTable.getSymbol("print-warning");

        /// <summary>
        /// The trailing digits are part of the literal passed to getSymbol, just like the words
        /// before them.
        /// </summary>
        public static SymbolAtom z174253 = SymbolTable.getSymbol("logm-diff-return-val-1043");

        public static SymbolAtom m73710 = SymbolTable.getSymbol("logm-meth-diff-behave-1073");

        public static SymbolAtom m73668 = SymbolTable.getSymbol("supp-getcookieexpires");

        public static SymbolAtom m73780 = SymbolTable.getSymbol("supp-setcookieexpires");

        public static SymbolAtom m73848 = SymbolTable.getSymbol("supp-servletsupport");

        public static SymbolAtom z174151 = SymbolTable.getSymbol("supp-getcookies");

        public static SymbolAtom z174167 = SymbolTable.getSymbol("supp-getdateheader");

        public static SymbolAtom m74208 = SymbolTable.getSymbol("supp-getheaders");

        public static SymbolAtom z174225 = SymbolTable.getSymbol("supp-getintheader");

        public static SymbolAtom z174333 = SymbolTable.getSymbol("supp-getrequesturl");

        public static SymbolAtom z174471 = SymbolTable.getSymbol("supp-changedate");

        public static SymbolAtom z174949 = SymbolTable.getSymbol("logm-references-needs-modifications-1202");

        public static SymbolAtom z174951 = SymbolTable.getSymbol("st+convert-html-references");

        public static SymbolAtom z174967 = SymbolTable.getSymbol("%params");

        public static SymbolAtom m75716 = SymbolTable.getSymbol("logm-session-params-in-different-order-1182");

        public static SymbolAtom z173977 = SymbolTable.getSymbol("equal?");

        public static SymbolAtom z173865 = SymbolTable.getSymbol("%protected");

        public static SymbolAtom m73978 = SymbolTable.getSymbol("$super");

        public static SymbolAtom z173653 = SymbolTable.getSymbol(">>prop-decl");

        public static SymbolAtom z173989 = SymbolTable.getSymbol("-type-of?");

        public static SymbolAtom m73990 = SymbolTable.getSymbol("$id");

        public static SymbolAtom z176255 = SymbolTable.getSymbol("p3");

        public static SymbolAtom z173667 = SymbolTable.getSymbol("add-support");

        public static SymbolAtom z173669 = SymbolTable.getSymbol("get-support-classname");

        public static SymbolAtom z174555 = SymbolTable.getSymbol("map-cast");

        public static SymbolAtom z173611 = SymbolTable.getSymbol(">>not-map");

        public static SymbolAtom z173607 = SymbolTable.getSymbol("not-map");

        public static SymbolAtom z173869 = SymbolTable.getSymbol(">>new-params");

        public static SymbolAtom m74488 = SymbolTable.getSymbol("%overloads");

        public static SymbolAtom z175701 = SymbolTable.getSymbol("%array-access");

        public static SymbolAtom m73654 = SymbolTable.getSymbol(">>new-mods");

        public static SymbolAtom m73864 = SymbolTable.getSymbol(">>new-decl");

        public static SymbolAtom m73610 = SymbolTable.getSymbol(">>old-params");

        public static SymbolAtom z174363 = SymbolTable.getSymbol("remove-source-expression");

        public static SymbolAtom z173649 = SymbolTable.getSymbol("%dot");

        /// <summary>
        /// The names a, b and c each get a separate field, placed at scattered points in the list.
        /// </summary>
        public static SymbolAtom z173599 = SymbolTable.getSymbol("a");

        /// <summary>
        /// Several names occur twice, once with a dollar prefix and once with a percent prefix, as
        /// with dot, call, id and the equals sign. Each spelling is a separate lookup, so choosing
        /// the wrong field yields the other atom.
        /// </summary>
        public static SymbolAtom z173603 = SymbolTable.getSymbol("$dot");

        public static SymbolAtom z174209 = SymbolTable.getSymbol("supp-tokenizer");

        public static SymbolAtom z173625 = SymbolTable.getSymbol("%param");

        public static SymbolAtom m74556 = SymbolTable.getSymbol("%integer");

        public static SymbolAtom z173623 = SymbolTable.getSymbol("%call");

        public static SymbolAtom m73622 = SymbolTable.getSymbol("%new");

        public static SymbolAtom m75820 = SymbolTable.getSymbol("%/");

        public static SymbolAtom m73606 = SymbolTable.getSymbol("$call");

        public static SymbolAtom z173867 = SymbolTable.getSymbol(">>new-body-function");

        public static SymbolAtom z173591 = SymbolTable.getSymbol("%id");

        public static SymbolAtom z175655 = SymbolTable.getSymbol("%*");

        public static SymbolAtom z174489 = SymbolTable.getSymbol("%variable");

        public static SymbolAtom m74490 = SymbolTable.getSymbol("%byval");

        public static SymbolAtom z174491 = SymbolTable.getSymbol("%var");

        public static SymbolAtom m74492 = SymbolTable.getSymbol("name");

        public static SymbolAtom m73624 = SymbolTable.getSymbol("current-class");

        public static SymbolAtom m73866 = SymbolTable.getSymbol("%override");

        public static SymbolAtom m73626 = SymbolTable.getSymbol("->");

        public static SymbolAtom z173587 = SymbolTable.getSymbol("expression");

        public static SymbolAtom m73618 = SymbolTable.getSymbol("p1");

        public static SymbolAtom m74062 = SymbolTable.getSymbol("c");

        public static SymbolAtom m73600 = SymbolTable.getSymbol("b");

        /// <summary>
        /// This is the dollar spelling of the equals name, and the percent spelling is the last
        /// field in the class.
        /// </summary>
        public static SymbolAtom z174065 = SymbolTable.getSymbol("$=");

        public static SymbolAtom z173655 = SymbolTable.getSymbol("%public");

        /// <summary>
        /// This differs from the not-map literal and from the one prefixed with two greater-than
        /// signs. There are three distinct lookups for these related names.
        /// </summary>
        public static SymbolAtom z175025 = SymbolTable.getSymbol("internal-not-map");

        public static SymbolAtom z173845 = SymbolTable.getSymbol("add-pre-stats");

        public static SymbolAtom m73846 = SymbolTable.getSymbol("*statements-control*");

        /// <summary>
        /// The numbers in the field names do not follow declaration order. Reordering declarations
        /// changes the order of the lookups but leaves the field names as they are.
        /// </summary>
        public static SymbolAtom z173765 = SymbolTable.getSymbol("%=");
    }
}
