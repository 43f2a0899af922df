/*
 * Holds a set of symbol atoms, each fetched from SymbolTable.getSymbol by its printed name and
 * kept in a public static field so other code can use the atom directly instead of looking the
 * name up again. Static initializers set every field. The runtime runs them in the order written
 * the first time the class is touched, so reading any one field triggers the lookup of all of
 * them. The fields are neither readonly nor private, so any caller can replace an atom, and every
 * later reader of that field then sees the replacement.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm01_nmtq
{
	#pragma warning disable

	using Kablok.Runtime.exceptions;

	using Kablok.Runtime.parser;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;

	using static Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

	using Art = Zenletia.JLCA;

	/// <summary>
	/// Has no methods or instance state; its only members are the atom fields below. It is not
	/// declared static, so instances can be created, but they add nothing beyond what the static
	/// fields already give.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Each initializer passes a verbatim string, so the text between the quotes is the exact
		/// name handed to SymbolTable.getSymbol. That includes leading characters such as %, $,
		/// &gt; or * and trailing ones such as ?, so changing even one character asks for a
		/// different symbol.
		/// </summary>
		public static SymbolAtom z159585 = SymbolTable.getSymbol(@"get-support-classname");
		public static SymbolAtom z158995 = SymbolTable.getSymbol(@"map-cast");
		public static SymbolAtom z160977 = SymbolTable.getSymbol(@"%readonly");
		/// <summary>
		/// Field names do not follow from the symbol text; m59334, for example, holds
		/// %array-access. Find a symbol by its string and then use whichever field holds it.
		/// </summary>
		public static SymbolAtom m59334 = SymbolTable.getSymbol(@"%array-access");
		public static SymbolAtom z159335 = SymbolTable.getSymbol(@"%null");
		public static SymbolAtom m58970 = SymbolTable.getSymbol(@"%boolean");
		/// <summary>
		/// Names beginning with supp- are scattered through the list rather than grouped.
		/// Declaration order only fixes the order in which getSymbol is called during type
		/// initialization.
		/// </summary>
		public static SymbolAtom m62212 = SymbolTable.getSymbol(@"supp-arrayssupport");
		public static SymbolAtom z159119 = SymbolTable.getSymbol(@"remove-source-expression");
		public static SymbolAtom m60180 = SymbolTable.getSymbol(@"%true");
		public static SymbolAtom m61316 = SymbolTable.getSymbol(@"add-post-stats");
		public static SymbolAtom m60530 = SymbolTable.getSymbol(@"declare-temp-var");
		public static SymbolAtom m61318 = SymbolTable.getSymbol(@"supp-setsupport");
		public static SymbolAtom z159343 = SymbolTable.getSymbol(@"%valinarray");
		public static SymbolAtom m58902 = SymbolTable.getSymbol(@"%integer");
		public static SymbolAtom z161407 = SymbolTable.getSymbol(@"supp-putelement");
		/// <summary>
		/// $integer here and %integer in m58902 are different strings, so they are looked up
		/// separately; the leading sigil is part of the name, not a separate marker. The same holds
		/// for other pairs such as $float and %float, $double and %double, and $boolean and
		/// %boolean.
		/// </summary>
		public static SymbolAtom z160521 = SymbolTable.getSymbol(@"$integer");
		public static SymbolAtom m64690 = SymbolTable.getSymbol(@"supp-hashtableremove");
		public static SymbolAtom m62144 = SymbolTable.getSymbol(@"$float");
		public static SymbolAtom m59072 = SymbolTable.getSymbol(@"%cast");
		public static SymbolAtom z159073 = SymbolTable.getSymbol(@"%*");
		public static SymbolAtom m58898 = SymbolTable.getSymbol(@"%variable");
		public static SymbolAtom m61064 = SymbolTable.getSymbol(@"method");
		public static SymbolAtom m58900 = SymbolTable.getSymbol(@"%var");
		public static SymbolAtom z158901 = SymbolTable.getSymbol(@"name");
		public static SymbolAtom z159589 = SymbolTable.getSymbol(@"supp-nextlong");
		/// <summary>
		/// The short names p, p1 to p6, a, b and c sit in scattered fields: m58836, m58916,
		/// z158917, m58918, z158919, m58920, z158921, z158831, m58832 and m59310. Code that needs
		/// one must pick the field by its string.
		/// </summary>
		public static SymbolAtom z158919 = SymbolTable.getSymbol(@"p4");
		public static SymbolAtom z159767 = SymbolTable.getSymbol(@"supp-stacksearch");
		public static SymbolAtom z159787 = SymbolTable.getSymbol(@"supp-tokenizer");
		public static SymbolAtom m60132 = SymbolTable.getSymbol(@"supp-usedaylighttime");
		public static SymbolAtom m60294 = SymbolTable.getSymbol(@"supp-vectorsupport");
		public static SymbolAtom m60376 = SymbolTable.getSymbol(@"supp-ensurelistcapacity");
		/// <summary>
		/// Names starting with logm- end in a number that belongs to the symbol text itself, so it
		/// is passed to getSymbol along with the rest of the name.
		/// </summary>
		public static SymbolAtom m59256 = SymbolTable.getSymbol(@"logm-optimized-future-1068");
		public static SymbolAtom m58920 = SymbolTable.getSymbol(@"p5");
		public static SymbolAtom m60548 = SymbolTable.getSymbol(@"temp_boolean");
		public static SymbolAtom m60582 = SymbolTable.getSymbol(@"temp_arraylist");
		public static SymbolAtom z160599 = SymbolTable.getSymbol(@"supp-vectorremoveelement");
		public static SymbolAtom m60682 = SymbolTable.getSymbol(@"supp-setsize");
		public static SymbolAtom m60710 = SymbolTable.getSymbol(@"temp_index");
		public static SymbolAtom m60712 = SymbolTable.getSymbol(@"temp_count");
		public static SymbolAtom z160783 = SymbolTable.getSymbol(@"supp-createcollection");
		public static SymbolAtom z160785 = SymbolTable.getSymbol(@"supp-listcollectionsupport");
		public static SymbolAtom m61422 = SymbolTable.getSymbol(@"supp-putall");
		public static SymbolAtom z159333 = SymbolTable.getSymbol(@"%==");
		public static SymbolAtom m61608 = SymbolTable.getSymbol(@"supp-abstractsetsupport");
		public static SymbolAtom m61888 = SymbolTable.getSymbol(@"item");
		public static SymbolAtom m59332 = SymbolTable.getSymbol(@"%?");
		public static SymbolAtom z163715 = SymbolTable.getSymbol(@"supp-collectionsmanager");
		public static SymbolAtom z159537 = SymbolTable.getSymbol(@"%float");
		public static SymbolAtom m62066 = SymbolTable.getSymbol(@"$char");
		public static SymbolAtom m65768 = SymbolTable.getSymbol(@"supp-treesetsupport");
		public static SymbolAtom z165769 = SymbolTable.getSymbol(@"supp-sortedsetsupport");
		public static SymbolAtom m59078 = SymbolTable.getSymbol(@"%-");
		public static SymbolAtom z166473 = SymbolTable.getSymbol(@"supp-removekey");
		public static SymbolAtom m66666 = SymbolTable.getSymbol(@"logm-method-returns-different-type-1224");
		public static SymbolAtom z166735 = SymbolTable.getSymbol(@"supp-getkeys");
		public static SymbolAtom m66754 = SymbolTable.getSymbol(@"supp-getobject");
		public static SymbolAtom m66784 = SymbolTable.getSymbol(@"logm-chack-res-files-1078");
		/// <summary>
		/// The asterisks around *inside-init-form*, and around *statements-control* in z159603, are
		/// part of the names passed to the lookup.
		/// </summary>
		public static SymbolAtom z166785 = SymbolTable.getSymbol(@"*inside-init-form*");
		public static SymbolAtom z160529 = SymbolTable.getSymbol(@"temp_object");
		public static SymbolAtom m60392 = SymbolTable.getSymbol(@"supp-equalssupport");
		public static SymbolAtom z158925 = SymbolTable.getSymbol(@"print-warning");
		/// <summary>
		/// -&gt; is a two-character name. Like every string here it contains no double quote, so
		/// the verbatim literal needs no doubled quotes.
		/// </summary>
		public static SymbolAtom m58844 = SymbolTable.getSymbol(@"->");
		public static SymbolAtom z158899 = SymbolTable.getSymbol(@"%byval");
		public static SymbolAtom z158831 = SymbolTable.getSymbol(@"a");
		public static SymbolAtom z159643 = SymbolTable.getSymbol(@"logm-class-hierarchy-differences-1186");
		public static SymbolAtom z158895 = SymbolTable.getSymbol(@"%public");
		public static SymbolAtom m58890 = SymbolTable.getSymbol(@"%param");
		public static SymbolAtom z158929 = SymbolTable.getSymbol(@"current-class");
		public static SymbolAtom m58842 = SymbolTable.getSymbol(@"%paren");
		public static SymbolAtom z159137 = SymbolTable.getSymbol(@"%+");
		public static SymbolAtom m58832 = SymbolTable.getSymbol(@"b");
		public static SymbolAtom z158839 = SymbolTable.getSymbol(@"$call");
		public static SymbolAtom m61918 = SymbolTable.getSymbol(@"supp-arraylistsupport");
		public static SymbolAtom z161063 = SymbolTable.getSymbol(@"$overrides");
		public static SymbolAtom z158921 = SymbolTable.getSymbol(@"p6");
		public static SymbolAtom z164383 = SymbolTable.getSymbol(@"tempobject");
		public static SymbolAtom z164725 = SymbolTable.getSymbol(@"supp-hashsetsupport");
		public static SymbolAtom z161989 = SymbolTable.getSymbol(@"$array");
		public static SymbolAtom z159739 = SymbolTable.getSymbol(@"supp-stackpush");
		public static SymbolAtom m66400 = SymbolTable.getSymbol(@"supp-treemapsupport");
		public static SymbolAtom m58896 = SymbolTable.getSymbol(@"%override");
		public static SymbolAtom z158823 = SymbolTable.getSymbol(@"%id");
		public static SymbolAtom z158819 = SymbolTable.getSymbol(@"expression");
		/// <summary>
		/// Names with a leading &gt;&gt; also appear in m58848, m58894, z158847, z158897 and
		/// m58984. The &gt;&gt; is kept as part of each name.
		/// </summary>
		public static SymbolAtom z158893 = SymbolTable.getSymbol(@">>new-decl");
		public static SymbolAtom m60488 = SymbolTable.getSymbol(@"supp-vectorlastelement");
		public static SymbolAtom m59310 = SymbolTable.getSymbol(@"c");
		public static SymbolAtom m62092 = SymbolTable.getSymbol(@"$byte");
		public static SymbolAtom z159313 = SymbolTable.getSymbol(@"$=");
		public static SymbolAtom m58888 = SymbolTable.getSymbol(@"%call");
		public static SymbolAtom m58928 = SymbolTable.getSymbol(@"%new");
		public static SymbolAtom z158889 = SymbolTable.getSymbol(@"%dot");
		public static SymbolAtom m60784 = SymbolTable.getSymbol(@"supp-collectionsupport");
		public static SymbolAtom z158835 = SymbolTable.getSymbol(@"$dot");
		public static SymbolAtom m58874 = SymbolTable.getSymbol(@"not-map");
		public static SymbolAtom m59122 = SymbolTable.getSymbol(@"%new-modifier");
		public static SymbolAtom m58848 = SymbolTable.getSymbol(@">>not-map");
		public static SymbolAtom z160829 = SymbolTable.getSymbol(@"%object");
		public static SymbolAtom m61390 = SymbolTable.getSymbol(@"get-type");
		public static SymbolAtom m58894 = SymbolTable.getSymbol(@">>new-mods");
		public static SymbolAtom m58916 = SymbolTable.getSymbol(@"p1");
		public static SymbolAtom m59328 = SymbolTable.getSymbol(@"logm-expression-used-more-than-once-1181");
		/// <summary>
		/// The trailing question mark is part of the name, as in equal?, -type-of? and
		/// st+inherits?.
		/// </summary>
		public static SymbolAtom z159331 = SymbolTable.getSymbol(@"is-secondary-effects-exp?");
		public static SymbolAtom z158843 = SymbolTable.getSymbol(@"%>");
		public static SymbolAtom m59408 = SymbolTable.getSymbol(@"logm-conf-sett-format-1089");
		public static SymbolAtom z158847 = SymbolTable.getSymbol(@">>old-params");
		public static SymbolAtom z158897 = SymbolTable.getSymbol(@">>new-params");
		public static SymbolAtom m59604 = SymbolTable.getSymbol(@"logm-parameter-def-changed-1092");
		public static SymbolAtom z158969 = SymbolTable.getSymbol(@"%overloads");
		public static SymbolAtom m59526 = SymbolTable.getSymbol(@"%double");
		public static SymbolAtom z161317 = SymbolTable.getSymbol(@"supp-entryset");
		public static SymbolAtom z158937 = SymbolTable.getSymbol(@"$long");
		public static SymbolAtom m62118 = SymbolTable.getSymbol(@"$double");
		/// <summary>
		/// The plus sign in st+inherits?, and in st+get-type-handle-complete in z161391, is an
		/// ordinary character of the name.
		/// </summary>
		public static SymbolAtom m61388 = SymbolTable.getSymbol(@"st+inherits?");
		public static SymbolAtom z161389 = SymbolTable.getSymbol(@"get-handle");
		public static SymbolAtom z161391 = SymbolTable.getSymbol(@"st+get-type-handle-complete");
		public static SymbolAtom m62040 = SymbolTable.getSymbol(@"$short");
		public static SymbolAtom m59584 = SymbolTable.getSymbol(@"string-append");
		public static SymbolAtom z158861 = SymbolTable.getSymbol(@"%<");
		public static SymbolAtom z158917 = SymbolTable.getSymbol(@"p2");
		public static SymbolAtom m58836 = SymbolTable.getSymbol(@"p");
		public static SymbolAtom z158841 = SymbolTable.getSymbol(@"maps-add-pre-stats");
		public static SymbolAtom z159607 = SymbolTable.getSymbol(@"equal?");
		public static SymbolAtom z160749 = SymbolTable.getSymbol(@"logm-diff-return-val-1043");
		public static SymbolAtom m58926 = SymbolTable.getSymbol(@"logm-meth-diff-behave-1073");
		public static SymbolAtom m59512 = SymbolTable.getSymbol(@"%array");
		public static SymbolAtom m59602 = SymbolTable.getSymbol(@"add-pre-stats");
		public static SymbolAtom z159603 = SymbolTable.getSymbol(@"*statements-control*");
		public static SymbolAtom z159135 = SymbolTable.getSymbol(@"%=");
		public static SymbolAtom m59608 = SymbolTable.getSymbol(@"$super");
		public static SymbolAtom m58984 = SymbolTable.getSymbol(@">>prop-decl");
		/// <summary>
		/// This name begins with a hyphen, so it differs from a name like type-of? without one.
		/// </summary>
		public static SymbolAtom m58936 = SymbolTable.getSymbol(@"-type-of?");
		public static SymbolAtom z158945 = SymbolTable.getSymbol(@"$id");
		public static SymbolAtom z162333 = SymbolTable.getSymbol(@"$boolean");
		public static SymbolAtom m58918 = SymbolTable.getSymbol(@"p3");
		/// <summary>
		/// This is the last initializer, so once it has run every field holds what getSymbol
		/// returned for its string. If any of these calls throws, the runtime raises
		/// TypeInitializationException, and later attempts to use the class fail the same way for
		/// the rest of the process.
		/// </summary>
		public static SymbolAtom m59588 = SymbolTable.getSymbol(@"add-support");
	}
}
