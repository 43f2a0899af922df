/*
 * Holds the SymbolAtom constants that map closures such as com_ms_dxmedia_Statics_zVector3 match
 * on, bind or look up as operators. Each public static field is filled by SymbolTable.getSymbol
 * with its literal name when xxxx is first initialized. Code refers to the field names, not the
 * text, so the name-to-symbol pairs below are the only key to what a closure touches.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq
{
    public partial class xxxx
    {
        /// <summary>
        /// The p1 to p7 symbols sit in m67124, z167125, m67126, z167421, m67422, z167423 and
        /// m67424. The field names do not follow the order of the symbol text.
        /// </summary>
        public static SymbolAtom m67422 = (SymbolTable.getSymbol("p5"));
        /// <summary>
        /// %id wraps the get-support-classname result before the %dot chain in
        /// com_ms_dxmedia_Statics_zVector3.m77832.
        /// </summary>
        public static SymbolAtom m66732 = (SymbolTable.getSymbol("%id"));
        /// <summary>
        /// %remove receives the result of applying -&gt; to a in m77832.
        /// </summary>
        public static SymbolAtom m66818 = (SymbolTable.getSymbol("%remove"));
        public static SymbolAtom z166921 = (SymbolTable.getSymbol("%readonly"));
        public static SymbolAtom z170783 = (SymbolTable.getSymbol("$boolean"));
        public static SymbolAtom z166709 = (SymbolTable.getSymbol("not-map"));
        public static SymbolAtom z166719 = (SymbolTable.getSymbol("*current-statement*"));
        public static SymbolAtom z166721 = (SymbolTable.getSymbol("$class-decl"));
        public static SymbolAtom m66722 = (SymbolTable.getSymbol("$interface-decl"));
        public static SymbolAtom m66728 = (SymbolTable.getSymbol("content"));
        public static SymbolAtom z167191 = (SymbolTable.getSymbol("%double"));
        public static SymbolAtom z167177 = (SymbolTable.getSymbol("$double"));
        /// <summary>
        /// -&gt; is applied to the value bound to a, and its result feeds %remove.
        /// </summary>
        public static SymbolAtom z166795 = (SymbolTable.getSymbol("->"));
        public static SymbolAtom m67424 = (SymbolTable.getSymbol("p7"));
        public static SymbolAtom z166801 = (SymbolTable.getSymbol("%override"));
        public static SymbolAtom z166765 = (SymbolTable.getSymbol("%new"));
        public static SymbolAtom z166767 = (SymbolTable.getSymbol("current-class"));
        public static SymbolAtom z167943 = (SymbolTable.getSymbol("map-cast"));
        public static SymbolAtom m67270 = (SymbolTable.getSymbol("%integer"));
        public static SymbolAtom m66920 = (SymbolTable.getSymbol(">>prop-decl"));
        public static SymbolAtom z166799 = (SymbolTable.getSymbol(">>new-mods"));
        public static SymbolAtom m66800 = (SymbolTable.getSymbol("%public"));
        public static SymbolAtom m66914 = (SymbolTable.getSymbol("print-warning"));
        public static SymbolAtom z169685 = (SymbolTable.getSymbol("%="));
        public static SymbolAtom z171483 = (SymbolTable.getSymbol("remove-source-expression"));
        public static SymbolAtom z166913 = (SymbolTable.getSymbol("maps-add-pre-stats"));
        public static SymbolAtom m66798 = (SymbolTable.getSymbol(">>new-decl"));
        public static SymbolAtom z169949 = (SymbolTable.getSymbol("%overloads"));
        public static SymbolAtom m66802 = (SymbolTable.getSymbol(">>new-params"));
        public static SymbolAtom m66842 = (SymbolTable.getSymbol("%variable"));
        public static SymbolAtom z166843 = (SymbolTable.getSymbol("%byval"));
        public static SymbolAtom m66844 = (SymbolTable.getSymbol("%var"));
        public static SymbolAtom z166845 = (SymbolTable.getSymbol("name"));
        public static SymbolAtom m67354 = (SymbolTable.getSymbol("%boolean"));
        public static SymbolAtom m66768 = (SymbolTable.getSymbol("%param"));
        /// <summary>
        /// get-support-classname is applied to Compound.nil, giving the innermost operand of the
        /// %dot chain.
        /// </summary>
        public static SymbolAtom z166821 = (SymbolTable.getSymbol("get-support-classname"));
        /// <summary>
        /// %dot is applied three times in m77832, each time taking the previous result as its first
        /// operand.
        /// </summary>
        public static SymbolAtom z166731 = (SymbolTable.getSymbol("%dot"));
        public static SymbolAtom m66766 = (SymbolTable.getSymbol("%call"));
        public static SymbolAtom z166755 = (SymbolTable.getSymbol("$array"));
        public static SymbolAtom z166819 = (SymbolTable.getSymbol("%cast"));
        public static SymbolAtom z166745 = (SymbolTable.getSymbol("$id"));
        public static SymbolAtom z166743 = (SymbolTable.getSymbol("p"));
        public static SymbolAtom m66784 = (SymbolTable.getSymbol(">>not-map"));
        public static SymbolAtom z166783 = (SymbolTable.getSymbol(">>old-params"));
        public static SymbolAtom z166915 = (SymbolTable.getSymbol("logm-meth-diff-behave-1073"));
        public static SymbolAtom m67126 = (SymbolTable.getSymbol("p3"));
        /// <summary>
        /// add-support is called with the value of supp-staticsupport (z166817) as its sole
        /// argument.
        /// </summary>
        public static SymbolAtom m66816 = (SymbolTable.getSymbol("add-support"));
        public static SymbolAtom z167125 = (SymbolTable.getSymbol("p2"));
        public static SymbolAtom m67124 = (SymbolTable.getSymbol("p1"));
        /// <summary>
        /// b is the name m77830 binds the second $dot operand to.
        /// </summary>
        public static SymbolAtom z166751 = (SymbolTable.getSymbol("b"));
        /// <summary>
        /// a is bound to the first $dot operand and is the value -&gt; is applied to.
        /// </summary>
        public static SymbolAtom z166775 = (SymbolTable.getSymbol("a"));
        /// <summary>
        /// $dot is the functor z177831 requires of the incoming expression before any binding
        /// happens.
        /// </summary>
        public static SymbolAtom m66778 = (SymbolTable.getSymbol("$dot"));
        public static SymbolAtom m66754 = (SymbolTable.getSymbol("$call"));
        public static SymbolAtom m66744 = (SymbolTable.getSymbol("-type-of?"));
        public static SymbolAtom m68166 = (SymbolTable.getSymbol("internal-not-map"));
        /// <summary>
        /// expression is both the pattern variable apply matches args against and the name z177829
        /// reads back.
        /// </summary>
        public static SymbolAtom z166705 = (SymbolTable.getSymbol("expression"));
        public static SymbolAtom z167421 = (SymbolTable.getSymbol("p4"));
        public static SymbolAtom z170835 = (SymbolTable.getSymbol("$integer"));
        /// <summary>
        /// supp-staticsupport is looked up in the environment, and its value is passed to
        /// add-support.
        /// </summary>
        public static SymbolAtom z166817 = (SymbolTable.getSymbol("supp-staticsupport"));
        public static SymbolAtom z167423 = (SymbolTable.getSymbol("p6")); 
    }
}
