/*
 * Looks up a fixed set of names in SymbolTable once and keeps each result in a public static
 * SymbolAtom field, so other code can read the atom without another lookup by string. Every field
 * follows the same pattern: getSymbol is called with a literal name and its result is cast to
 * SymbolAtom. The class has no methods and no instance state; all of its data is these static
 * fields. C# runs the initializers in the order they are written, the first time any static member
 * of the class is used, and never again after that.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_vujm00_nmtq
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	
	/// <summary>
	/// Holds only static fields, so creating an instance gives access to nothing beyond what the
	/// type name already gives.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// If getSymbol returns an object that is not a SymbolAtom, this cast throws
		/// InvalidCastException. An exception in any initializer reaches callers as a
		/// TypeInitializationException, and every later use of the class then fails the same way. A
		/// null result passes the cast and is stored as null.
		/// </summary>
		public static SymbolAtom z157799 = (SymbolAtom) SymbolTable.getSymbol("logm-params-throw-exception-1101");
		/// <summary>
		/// The fields are public and not readonly, so any code can assign a different atom, and
		/// every later reader of the field sees the new value instead of the looked-up one.
		/// </summary>
		public static SymbolAtom m55872 = (SymbolAtom) SymbolTable.getSymbol("%paren");
		public static SymbolAtom m55878 = (SymbolAtom) SymbolTable.getSymbol("%+");
		/// <summary>
		/// The names are passed to getSymbol exactly as written. Similar names stay distinct, such
		/// as supp-setsupport and supp-collectionsupport on the lines below, or supp-putelement and
		/// supp-putall.
		/// </summary>
		public static SymbolAtom z157129 = (SymbolAtom) SymbolTable.getSymbol("supp-equalssupport");
		public static SymbolAtom z157559 = (SymbolAtom) SymbolTable.getSymbol("temp_calendar");
		public static SymbolAtom z157741 = (SymbolAtom) SymbolTable.getSymbol("add-post-stats");
		public static SymbolAtom m57742 = (SymbolAtom) SymbolTable.getSymbol("supp-entryset");
		public static SymbolAtom z157743 = (SymbolAtom) SymbolTable.getSymbol("supp-setsupport");
		public static SymbolAtom m57744 = (SymbolAtom) SymbolTable.getSymbol("supp-collectionsupport");
		public static SymbolAtom z157819 = (SymbolAtom) SymbolTable.getSymbol("st+is-method-overrided");
		public static SymbolAtom z157861 = (SymbolAtom) SymbolTable.getSymbol("supp-putelement");
		public static SymbolAtom z157323 = (SymbolAtom) SymbolTable.getSymbol("logm-getsource-conversion-1171");
		public static SymbolAtom m57906 = (SymbolAtom) SymbolTable.getSymbol("supp-hashtableremove");
		public static SymbolAtom m58368 = (SymbolAtom) SymbolTable.getSymbol("supp-getcountries");
		public static SymbolAtom z158383 = (SymbolAtom) SymbolTable.getSymbol("supp-getlanguages");
		public static SymbolAtom z158653 = (SymbolAtom) SymbolTable.getSymbol("supp-observable");
		public static SymbolAtom m58796 = (SymbolAtom) SymbolTable.getSymbol("supp-iobserver");
		/// <summary>
		/// Several names come in a "$" form and a "%" form of the same word: $overrides and
		/// %overloads, $call and %call, $dot and %dot, $id and %id, $= and %=, $integer and
		/// %integer. Each form has its own field.
		/// </summary>
		public static SymbolAtom z158811 = (SymbolAtom) SymbolTable.getSymbol("$overrides");
		public static SymbolAtom m58812 = (SymbolAtom) SymbolTable.getSymbol("method");
		public static SymbolAtom m56100 = (SymbolAtom) SymbolTable.getSymbol("string-append");
		public static SymbolAtom z156087 = (SymbolAtom) SymbolTable.getSymbol("supp-calendarmanager");
		public static SymbolAtom z157325 = (SymbolAtom) SymbolTable.getSymbol("process-getsource");
		public static SymbolAtom m58686 = (SymbolAtom) SymbolTable.getSymbol("%protected");
		/// <summary>
		/// The short names p, p1 to p6, a, b and c each get their own field. The numeric part of a
		/// field's name does not follow the digit in the string it was looked up with.
		/// </summary>
		public static SymbolAtom z156057 = (SymbolAtom) SymbolTable.getSymbol("p2");
		public static SymbolAtom m55820 = (SymbolAtom) SymbolTable.getSymbol("p");
		public static SymbolAtom z155825 = (SymbolAtom) SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom m55826 = (SymbolAtom) SymbolTable.getSymbol("print-warning");
		public static SymbolAtom z156557 = (SymbolAtom) SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static SymbolAtom m55922 = (SymbolAtom) SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static SymbolAtom m57878 = (SymbolAtom) SymbolTable.getSymbol("supp-putall");
		public static SymbolAtom z156963 = (SymbolAtom) SymbolTable.getSymbol("logm-parameter-def-changed-1092");
		/// <summary>
		/// The asterisks are part of the name string, so this lookup uses "*statements-control*"
		/// with the asterisks included.
		/// </summary>
		public static SymbolAtom m56556 = (SymbolAtom) SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom m57562 = (SymbolAtom) SymbolTable.getSymbol("%=");
		public static SymbolAtom m56056 = (SymbolAtom) SymbolTable.getSymbol("p1");
		/// <summary>
		/// Names beginning with "&gt;&gt;" are separate strings from names without that prefix. For
		/// example, "&gt;&gt;not-map" further down and "not-map" each get their own field.
		/// </summary>
		public static SymbolAtom z155969 = (SymbolAtom) SymbolTable.getSymbol(">>prop-decl");
		public static SymbolAtom z156453 = (SymbolAtom) SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m56454 = (SymbolAtom) SymbolTable.getSymbol("$id");
		public static SymbolAtom m55840 = (SymbolAtom) SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom z156875 = (SymbolAtom) SymbolTable.getSymbol("p3");
		public static SymbolAtom z155827 = (SymbolAtom) SymbolTable.getSymbol("logm-bitarray-size-1083");
		public static SymbolAtom m56086 = (SymbolAtom) SymbolTable.getSymbol("add-support");
		public static SymbolAtom z155837 = (SymbolAtom) SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom m56088 = (SymbolAtom) SymbolTable.getSymbol("get-support-classname");
		/// <summary>
		/// Like "-&gt;" here, some names are only punctuation. They are still looked up through the
		/// same getSymbol call as the word names.
		/// </summary>
		public static SymbolAtom z155831 = (SymbolAtom) SymbolTable.getSymbol("->");
		public static SymbolAtom m56348 = (SymbolAtom) SymbolTable.getSymbol("map-cast");
		public static SymbolAtom m57748 = (SymbolAtom) SymbolTable.getSymbol("%readonly");
		public static SymbolAtom z156555 = (SymbolAtom) SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom z155839 = (SymbolAtom) SymbolTable.getSymbol("%public");
		public static SymbolAtom z155833 = (SymbolAtom) SymbolTable.getSymbol("%param");
		public static SymbolAtom m55870 = (SymbolAtom) SymbolTable.getSymbol("current-class");
		public static SymbolAtom z155829 = (SymbolAtom) SymbolTable.getSymbol("%call");
		public static SymbolAtom z155869 = (SymbolAtom) SymbolTable.getSymbol("%new");
		public static SymbolAtom z155927 = (SymbolAtom) SymbolTable.getSymbol("%boolean");
		public static SymbolAtom z155823 = (SymbolAtom) SymbolTable.getSymbol("$call");
		public static SymbolAtom z156085 = (SymbolAtom) SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom z155997 = (SymbolAtom) SymbolTable.getSymbol("%true");
		/// <summary>
		/// The plain word names (expression, method, name, segment) are looked up with no prefix at
		/// all, so they differ from any prefixed names spelled with the same word.
		/// </summary>
		public static SymbolAtom m55802 = (SymbolAtom) SymbolTable.getSymbol("expression");
		public static SymbolAtom m57560 = (SymbolAtom) SymbolTable.getSymbol("declare-temp-var");
		public static SymbolAtom z155819 = (SymbolAtom) SymbolTable.getSymbol("$dot");
		public static SymbolAtom z157775 = (SymbolAtom) SymbolTable.getSymbol("%valinarray");
		public static SymbolAtom m55942 = (SymbolAtom) SymbolTable.getSymbol("%integer");
		public static SymbolAtom z155815 = (SymbolAtom) SymbolTable.getSymbol("a");
		public static SymbolAtom z156809 = (SymbolAtom) SymbolTable.getSymbol("$integer");
		public static SymbolAtom z155877 = (SymbolAtom) SymbolTable.getSymbol("%/");
		public static SymbolAtom m55816 = (SymbolAtom) SymbolTable.getSymbol("b");
		public static SymbolAtom z155859 = (SymbolAtom) SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m56418 = (SymbolAtom) SymbolTable.getSymbol("%cast");
		public static SymbolAtom z155871 = (SymbolAtom) SymbolTable.getSymbol("%*");
		public static SymbolAtom z155841 = (SymbolAtom) SymbolTable.getSymbol("%variable");
		public static SymbolAtom m55842 = (SymbolAtom) SymbolTable.getSymbol("%byval");
		public static SymbolAtom z155843 = (SymbolAtom) SymbolTable.getSymbol("%var");
		public static SymbolAtom m55844 = (SymbolAtom) SymbolTable.getSymbol("name");
		public static SymbolAtom m55830 = (SymbolAtom) SymbolTable.getSymbol("%dot");
		public static SymbolAtom m56876 = (SymbolAtom) SymbolTable.getSymbol("p4");
		public static SymbolAtom z155909 = (SymbolAtom) SymbolTable.getSymbol("%override");
		public static SymbolAtom m55894 = (SymbolAtom) SymbolTable.getSymbol("%false");
		public static SymbolAtom m55838 = (SymbolAtom) SymbolTable.getSymbol(">>new-mods");
		/// <summary>
		/// "%=" and "%==" are two different strings, so they get two separate fields, m57562 and
		/// m55874.
		/// </summary>
		public static SymbolAtom z156125 = (SymbolAtom) SymbolTable.getSymbol("$=");
		public static SymbolAtom m55836 = (SymbolAtom) SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m56122 = (SymbolAtom) SymbolTable.getSymbol("c");
		public static SymbolAtom z156877 = (SymbolAtom) SymbolTable.getSymbol("p5");
		public static SymbolAtom m56878 = (SymbolAtom) SymbolTable.getSymbol("p6");
		public static SymbolAtom z157611 = (SymbolAtom) SymbolTable.getSymbol("%overloads");
		public static SymbolAtom m55806 = (SymbolAtom) SymbolTable.getSymbol("%id");
		public static SymbolAtom m56060 = (SymbolAtom) SymbolTable.getSymbol("not-map");
		/// <summary>
		/// This string consists of two percent signs. It is passed to getSymbol unchanged.
		/// </summary>
		public static SymbolAtom z155875 = (SymbolAtom) SymbolTable.getSymbol("%%");
		public static SymbolAtom m55874 = (SymbolAtom) SymbolTable.getSymbol("%==");
		public static SymbolAtom z155873 = (SymbolAtom) SymbolTable.getSymbol("%?");
		public static SymbolAtom m57408 = (SymbolAtom) SymbolTable.getSymbol("%-");
		/// <summary>
		/// This is the last initializer, so it runs after all the lookups above it have finished
		/// once the class is first touched.
		/// </summary>
		public static SymbolAtom m57820 = (SymbolAtom) SymbolTable.getSymbol("segment");
	}
}
