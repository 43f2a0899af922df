/*
 * Keeps a fixed set of symbol atoms in public static fields, each filled by one call to
 * SymbolTable.getSymbol with a literal name, so other code can read a ready atom without passing
 * the name itself. The class has no methods and no instance state, and all of its work happens in
 * the field initializers. Those initializers run once, in the order the fields are written, no
 * later than the first read of any field. Because the fields are neither readonly nor const, any
 * code can replace an atom after that pass.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwby_tfswmfu00_nmtq
{
	/// <summary>
	/// No constructor is declared, so C# supplies a public parameterless one. An instance adds
	/// nothing, since every member is static and is reached through the type name. If any getSymbol
	/// call in the initializers throws, C# reports a TypeInitializationException, and every later
	/// access to this type fails the same way.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// There is no static constructor, so the runtime may run this first initializer at any
		/// point up to the first field read, not necessarily when the class is first named in code.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171113 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// The name here is "add-pre-stats"; "maps-add-pre-stats" further down is a different
		/// string and gets its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71118 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71120 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171121 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-singlethreadmodel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71122 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-genericservletsupport");
		/// <summary>
		/// "%dot" here and "$dot" below differ in their leading character, and that character is
		/// part of the string passed to getSymbol. "%id" and "$id" differ the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171123 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71124 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171125 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171895 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		/// <summary>
		/// A one-character name goes through the same call as the longer ones. The field's own name
		/// has no tie to the string beyond this assignment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71134 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171137 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		/// <summary>
		/// The trailing digits are part of the literal, so a lookup with any other digits passes a
		/// different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71144 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		/// <summary>
		/// Inside the literal, "-&gt;" is just two characters handed to getSymbol; it has no C#
		/// meaning here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71148 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71150 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71154 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171155 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71156 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171157 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-body-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71158 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("smap+modif-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171159 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// Initializers follow textual order, not the order the names suggest: "p" runs here, "p2"
		/// next, then "p1" and last "p3", so "p2" is looked up before "p1".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171179 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71182 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		/// <summary>
		/// Like the name above ending in 1073, this one ends in digits (1183) that belong to the
		/// string itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71258 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-servlet-init-runtime-behavior-not-equal-1183");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171259 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171263 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171283 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171289 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171293 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171295 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// The question mark is part of the literal "null?", which has no link to C# null or to
		/// whether this field holds a value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171297 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171323 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171331 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st+is-from-user?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171365 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		/// <summary>
		/// "$=" here and "%=" further down are two strings, each with its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71368 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71610 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171775 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps+set-request-dispatcher-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71840 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71866 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getemptyenumeration");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71894 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
		/// <summary>
		/// "%variable" and "%var" on the next line are separate literals, so each goes through its
		/// own call.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172093 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172095 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		/// <summary>
		/// "$boolean" pairs in spelling with "%boolean" near the end of the class; the two reach
		/// getSymbol as different names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172099 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
		/// <summary>
		/// "%char" and "$char" further down differ only in the first character and are looked up
		/// separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172133 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172149 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172165 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$float");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172181 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172209 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
		/// <summary>
		/// "%overloads", "%byval" and "%valinarray" below use the same leading "%" as the other
		/// names of that form; to getSymbol it is an ordinary character of the literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m72092 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m72094 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m72106 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m72116 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m72340 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
		/// <summary>
		/// "%integer" and "$integer" above are distinct strings with their own lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172381 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m72472 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getparameternames");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71282 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71288 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_eventlog");
		/// <summary>
		/// Three spellings follow one another: "*current-project-name*", "*current-class*" and
		/// "*current-class" without the closing asterisk. Together with "current-class" further
		/// down, that makes three distinct class-related names, each passed to getSymbol as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71294 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-project-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71296 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class*");
		/// <summary>
		/// This literal lacks the closing asterisk of the one above, so it is a different string
		/// with its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71298 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71324 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-context-classification");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71326 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-parameters-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71328 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%temp-block");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71332 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle");
		/// <summary>
		/// "maps+get-request-dispatcher-info" and "maps+set-request-dispatcher-info" above differ
		/// in one word and are looked up separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71472 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps+get-request-dispatcher-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171325 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171327 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// Because this initializer runs after the one for "add-pre-stats", both atoms exist once
		/// the pass reaches this line.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71142 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171153 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71292 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		/// <summary>
		/// In C# source the doubled backslash stands for one backslash, so getSymbol receives the
		/// characters t, e, m, p, backslash, underscore and then "param".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m73196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp\\_param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m73320 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m73464 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		/// <summary>
		/// "%new-modifier" and "%new" below are separate names; this longer one is looked up first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172611 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier");
		/// <summary>
		/// This name has no asterisks, unlike the two "*current-class" forms above, so it is a
		/// fourth separate lookup among the related names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171169 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
		/// <summary>
		/// This pairs with "$boolean" above: same word, different leading character, separate
		/// lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z172625 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z173195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-setcharset");
		/// <summary>
		/// "supp-servletfilterchain" is looked up before "supp-servletfilter" on the next line;
		/// they are two whole names, not one a part of the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z173505 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-servletfilterchain");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z173537 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-servletfilter");
		/// <summary>
		/// "%new" is looked up after "%new-modifier", following the written order of the
		/// initializers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m71168 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		/// <summary>
		/// The last initializer. Once it returns, every field above holds its atom, and "a" is
		/// looked up last even though "b" appears much earlier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z171133 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
	}
}
