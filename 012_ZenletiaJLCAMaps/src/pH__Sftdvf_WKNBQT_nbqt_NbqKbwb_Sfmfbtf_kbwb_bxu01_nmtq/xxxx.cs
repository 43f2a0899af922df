/*
 * Builds a fixed table of 111 public static SymbolAtom fields, each set by one call to
 * SymbolTable.getSymbol with a string literal giving the symbol's text. The class has no methods;
 * its only work is running these initializers, which C# executes once per type, in the textual
 * order of the declarations, before the first read of any field. Every field is a shared, writable
 * static, so an assignment anywhere replaces the value for all readers for the rest of the run.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bxu01_nmtq
{
	/// <summary>
	/// The class can be instantiated but has no instance members, so an instance gives access to
	/// nothing and all state lives on the type. With no static constructor, C# lets the runtime run
	/// the field initializers at any point before the first static field access rather than exactly
	/// at it, so code must not depend on the getSymbol calls happening at a precise moment.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// The regular string literal turns the double backslash into one backslash, so the name
		/// passed is the 11 characters t, e, m, p, backslash, underscore, f, r, a, m, e. Names such
		/// as temp_rectangle below have no backslash. Adding or editing a name means matching the
		/// exact character sequence, escapes included, because getSymbol receives the text as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16113 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp\\_frame");
		/// <summary>
		/// If getSymbol throws for this or any other name, the whole type initializer fails. C#
		/// then raises TypeInitializationException on every later access to any field of this
		/// class, not just the field whose lookup failed, so one failing name makes all 111 fields
		/// unreachable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6584 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-drawbytes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6602 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16771 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-creategraphicspath");
		/// <summary>
		/// p7 to p11 are declared here, while p1 to p6 sit further down in m6084, z16085, z16431,
		/// m6432, m6470 and z16471. Because initializers run in textual order, p7 is looked up
		/// before p1. Nothing here depends on that order, but an initializer that read another
		/// field of this class would see null for any field declared after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16669 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6670 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16671 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p9");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6672 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p10");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16673 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p11");
		/// <summary>
		/// Some names end in a hyphen and digits. The digits are part of the string passed to
		/// getSymbol, so a name with a missing or changed suffix is a lookup of different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6678 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-params-throw-exception-1101");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16681 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-createrectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z19927 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-class-hierarchy-differences-1186");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6796 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getpoints");
		/// <summary>
		/// temp_rectangle, temp_size and temp_point use a plain underscore, while temp\_frame and
		/// temp\_label carry the backslash; the two spellings are separate strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17441 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_rectangle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7604 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp\\_label");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8232 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18531 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
		/// <summary>
		/// Asterisks, question marks, greater-than signs, hyphens, dollar and percent signs need no
		/// escaping in a C# string literal, so these names reach getSymbol exactly as shown; the
		/// doubled backslashes are the only escapes in the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18857 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z19843 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sealed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110643 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10122 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-addpointtographicspath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110239 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-translategraphicspath");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10252 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getxpoints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110263 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getypoints");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110347 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-rectanglesupport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110349 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16121 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16095 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6084 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		/// <summary>
		/// &gt;&gt;not-map, not-map and internal-not-map are three separate lookups of three
		/// different strings. Whether the atoms returned for them are related is up to getSymbol
		/// and is not decided here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16031 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16027 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6256 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m10154 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6164 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16163 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16255 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		/// <summary>
		/// &gt;&gt;old-params, &gt;&gt;new-params, &gt;&gt;new-mods, &gt;&gt;new-decl and
		/// &gt;&gt;prop-decl share the &gt;&gt; prefix only as text; this class does not group them
		/// or order them by it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6030 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6064 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6010 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		/// <summary>
		/// The one-letter names a, b and c are held by z16019, m6020 and m7426. Field identifiers
		/// carry no trace of the text, so finding the field for a symbol means searching for its
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16019 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16085 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		/// <summary>
		/// The bare name p is its own lookup, separate from p1 through p11, even though they all
		/// begin with it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16099 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6006 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16007 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16491 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6008 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6020 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		/// <summary>
		/// $call and %call differ only in their first character and are fetched separately. The
		/// same holds for the $dot/%dot, $id/%id, $array/%array and $integer/%integer pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6026 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16063 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8342 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16001 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6120 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16023 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		/// <summary>
		/// new-var-name1 here and new-var-name2 in m8340 are two distinct names, each with its own
		/// field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6488 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16489 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-new-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16115 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6116 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-bidirectional-languages-output-1223");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16493 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%fields-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6494 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%field-decl");
		/// <summary>
		/// %= and $= pass different text. %== and %!= are also separate strings from %=, even
		/// though they contain its characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16097 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6122 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6162 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6100 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16101 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16065 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16431 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6178 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6436 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16441 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7564 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8340 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16357 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7426 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18343 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17429 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
		/// <summary>
		/// The text %null is an ordinary non-null string. It does not make the field null; the
		/// field holds whatever getSymbol returns for that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m9704 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7462 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6042 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-cursor-conv-int-1086");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16041 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
		/// <summary>
		/// %true and %false, in m8300, are plain strings like the others, and the C# literals true
		/// and false play no part in them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8766 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16011 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6096 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8398 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8314 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6588 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18233 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%!=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16609 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8400 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6098 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16587 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6566 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7458 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17459 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7460 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		/// <summary>
		/// The plain word name is the symbol text itself; it does not refer to any field or
		/// property.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17461 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8172 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-listeners");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6432 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8300 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110629 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16437 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-graphicsmanager");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6470 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16471 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17205 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6682 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16199 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16583 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tobytearray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16603 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16089 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
		/// <summary>
		/// This is the last initializer in the class, so its getSymbol call runs after the other
		/// 110. A field added below it would run later still and could read any field declared
		/// above it, which by then holds its looked-up atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z110119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	}
}
