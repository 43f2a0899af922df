/*
 * Looks up a fixed set of symbol names through SymbolTable.getSymbol and keeps each returned
 * SymbolAtom in a public static field. Other code can then reach each atom through its field
 * without calling getSymbol again. No initializer reads another field, so the order of the lines
 * carries no dependency between them. The class has no methods and no instance state; all of its
 * data is these static references.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtJx_Sfmfbtf_dpn_nt_xgd_dpsf00_nmtq
{
	/// <summary>
	/// With no explicit static constructor, C# lets the runtime run these initializers at any point
	/// before the first static field is read, not exactly on first access, so code should not count
	/// on when the lookups happen. If any getSymbol call throws, later access to any field here
	/// fails with a TypeInitializationException, and the class stays unusable for the rest of the
	/// process.
	/// </summary>
	public class xxxx
	{
	/// <summary>
	/// The list follows no alphabetical or prefix order, and the field names do not follow the name
	/// strings. Searching for the quoted string is the dependable way to find the field for a given
	/// symbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18036 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
	/// <summary>
	/// Each name is passed verbatim, including characters such as '?', '!', '*', '&gt;' and '-'.
	/// Editing a string changes the argument given to getSymbol. Renaming a field only affects the
	/// code that reads that field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118653 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18102 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18014 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
	/// <summary>
	/// "$double" and "%double" are distinct strings, so they are two separate lookups held in two
	/// fields. The same split between a '$' name and a '%' name holds for float, long, byte, short,
	/// integer, boolean, id, dot, call, array and '='.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121393 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$double");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120951 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
	/// <summary>
	/// The strings that start with "supp-" are scattered through the list rather than kept
	/// together. Adding or removing one has no effect on the others.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17370 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-iserviceobject");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117371 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-editvalue");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118015 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118019 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121357 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$float");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18156 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118267 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-typeclassdescriptor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118535 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-typeclassmanager");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119217 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%constant-array");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19942 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-helpattribute");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120621 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getcomponents");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120847 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20910 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21044 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m23720 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-resourceset");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21722 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-iresourcereader");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21746 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-iresourceset");
	/// <summary>
	/// The "temp_" names use underscores where most other names use hyphens. Because the string is
	/// the only input to the lookup, that exact spelling has to be kept.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21944 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_propertydescriptorarray");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21948 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_typeconverter");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22224 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-memberinfo");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22738 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_string");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22900 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-datastream");
	/// <summary>
	/// The trailing digits in each "logm-" string are part of the name text and go to getSymbol
	/// unchanged with the rest of it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z122901 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-paths-depends-on-working-dirs-1159");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22984 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-isvaliddata");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z122985 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-iserialization");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z123011 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m23010 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117369 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
	/// <summary>
	/// The "&gt;&gt;"-prefixed strings, such as "&gt;&gt;new-params" here and "&gt;&gt;new-decl"
	/// and "&gt;&gt;new-mods" nearby, are looked up exactly like every other name. The leading
	/// characters are simply part of the string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117487 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17486 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117485 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17484 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117483 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17412 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18584 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117719 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
	/// <summary>
	/// "&gt;&gt;not-map", "not-map" and "internal-not-map" are three different strings. Each gets
	/// its own lookup and its own field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117345 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17344 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117327 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17328 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17372 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117559 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117373 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118021 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18016 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array-access");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17572 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117573 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-new-var");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17576 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
	/// <summary>
	/// The asterisks around "statements-control" are literal characters of the name passed to
	/// getSymbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117577 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17578 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117579 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117581 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18210 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117575 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117299 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18020 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17558 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117311 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117339 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118483 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119429 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17324 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17326 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m22338 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17718 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117367 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17560 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117413 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117303 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117557 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119391 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117549 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121943 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068");
	/// <summary>
	/// Single-letter names such as "a", "b", "c" and "p" each have their own field, like the longer
	/// names.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17336 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121945 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117323 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117319 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117325 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17952 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17366 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119805 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17320 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18258 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-not-map");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21214 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$byte");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17580 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118197 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17488 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17556 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z118549 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-parameter-def-changed-1092");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18484 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z119017 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19018 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21178 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$char");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m18018 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20702 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17550 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21250 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$short");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m19280 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117833 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z120889 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117583 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-array");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m17686 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z117683 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z121321 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$long");
	/// <summary>
	/// A new symbol needs only another field of the same form. Since nothing depends on position,
	/// the new line can go anywhere in the list. Repeating a string already present would just give
	/// a second field that makes the same getSymbol call.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m21142 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
	}
}
