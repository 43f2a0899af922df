/*
 * Resolves a fixed set of names through Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol and
 * keeps each resulting SymbolAtom in a public static field, so other code reads the atom from a
 * field instead of calling getSymbol with the string itself. Every initializer runs once, during
 * type initialization, in the textual order of the declarations. Because the class has no static
 * constructor, the runtime may run those initializers at any point before the first static field
 * is read. The fields are neither readonly nor const, so each reference is shared, process-wide
 * state that any code can overwrite. Instances carry no state of their own.
 */
using System.Runtime.CompilerServices;

namespace Zenletia.JLCA.Maps.renvaVo
{
	/// <summary>
	/// Holds only static fields and an empty public constructor, so no instance is needed to reach
	/// any atom. Reading any one field first forces all of the initializers below to run, not just
	/// the one for that field.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// The numeric field names follow no pattern tied to their strings: the meaning of each
		/// field is the exact string passed to getSymbol in its initializer. To find the field for
		/// a symbol, search for that string, not for a field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33590 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-radiandstodegress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133475 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-random");
		/// <summary>
		/// Strings with a leading percent sign form the largest group here. The sign is part of the
		/// name passed to getSymbol, so "%or" is looked up as the full four-character string and
		/// not as "or".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29850 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29852 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z130783 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-createnewinstance");
		/// <summary>
		/// Strings beginning with logm- end in a number, here 1101. That number is part of the name
		/// passed verbatim, so editing it changes which atom this field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30508 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-params-throw-exception-1101");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33606 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-degresstoradians");
		/// <summary>
		/// The temp_ strings here and at the fields for "temp_socketpermission",
		/// "temp_fileiopermission" and "temp_uipermission" use an underscore, unlike the hyphenated
		/// names elsewhere. Each string is passed exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134535 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_environmentpermission");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129821 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
		/// <summary>
		/// Operator-like names such as "%+", "%/", "%=" and "%==" are ordinary strings to getSymbol
		/// and each gets its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129089 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29160 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sealed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129667 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
        /// <summary>
        /// "$byte" and "%byte" (field m29472) are different strings, so they are resolved by
        /// separate calls and stored in separate fields. The same split holds for the $ and % forms
        /// of long, integer, double, float, boolean, id, call, dot, array and "=".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29286 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$byte");
        /// <summary>
        /// Not every name carries a prefix: "string-append", "print-warning", "expression", "name"
        /// and "current-class" are passed as plain strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z130785 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        /// <summary>
        /// The logm- names mix styles. Some end in a number, such as this one ending in 1100, while
        /// "logm-different-exceptions-thrown" at z129267 has no number. Each is only the exact
        /// string given.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129033 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-catch-clause-with-same-excep-1100");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33810 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%protected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z131451 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30454 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%bit-or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29272 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier");
		/// <summary>
		/// "maps-add-pre-stats" here and "add-pre-stats" at z130473 are two distinct strings. Each
		/// resolves through its own getSymbol call and lives in its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129031 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29032 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29230 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z130505 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30360 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129431 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z130335 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-parameter-def-changed-1092");
        /// <summary>
        /// The asterisks on both ends belong to the name passed to getSymbol, so
        /// "*statements-control*" and "statements-control" would be two different lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30474 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
        /// <summary>
        /// Short strings such as "p", "p1", "p2", "p3", "a", "b" and "c" each get a field too.
        /// Their brevity does not change how they are resolved.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29464 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
        /// <summary>
        /// "%=" here and "%==" at m29822 differ by one character and are held in separate fields. A
        /// lookup by either string never yields the other field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134509 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29368 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129491 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
        /// <summary>
        /// Strings starting with "&gt;&gt;" appear here and at the fields for "&gt;&gt;new-decl",
        /// "&gt;&gt;not-map", "&gt;&gt;old-params", "&gt;&gt;new-mods" and "&gt;&gt;new-params".
        /// The two angle brackets are part of each name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30540 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
        /// <summary>
        /// The leading hyphen and trailing question mark are part of the string, so "-type-of?" is
        /// resolved with both characters included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29080 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129091 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129131 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134095 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29012 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29736 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29010 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29738 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29004 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129367 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33968 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%readonly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z130473 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
        /// <summary>
        /// "&gt;&gt;not-map" here, "not-map" at m29202 and "internal-not-map" at m31412 are three
        /// separate strings. Each has its own field, so they must not be swapped for one another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129205 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29006 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129045 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129041 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m30438 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129179 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
        /// <summary>
        /// "$call" here and "%call" at m29002 follow the same $ and % split described above.
        /// Replacing one field's value does not affect the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129001 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129189 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29244 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28982 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34506 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28986 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29218 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
        /// <summary>
        /// The field name m28994 has no relation to the one-character string "a". Readers of this
        /// field get whatever atom getSymbol returned for "a".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28994 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129081 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133899 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m31660 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$float");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129267 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-different-exceptions-thrown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129013 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135041 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129175 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29176 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129177 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29178 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29472 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35044 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29002 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29190 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z128995 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        /// <summary>
        /// The supp- strings appear here and at the fields for "supp-radiandstodegress",
        /// "supp-random", "supp-createnewinstance", "supp-degresstoradians" and
        /// "supp-ithreadrunnable". Their spelling is kept exactly as passed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129737 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-numericvalue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m28998 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29044 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129003 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29202 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129009 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
        /// <summary>
        /// Because these fields are writable statics, assigning a new atom to one of them, such as
        /// this one, changes what every later reader of the field sees for the rest of the process.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m31412 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("internal-not-map");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129011 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29014 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29234 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z129463 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134505 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_socketpermission");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134039 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ithreadrunnable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29822 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34622 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_fileiopermission");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34876 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp_uipermission");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m31018 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m29394 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
		/// <summary>
		/// Declared last, so this initializer runs after all the others during type initialization.
		/// A new field that depends on another field's value must be declared after that field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134085 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
		
		/// <summary>
		/// Empty: all data lives in the static fields, which are set during type initialization and
		/// not here, so constructing an instance never reassigns or re-resolves any atom.
		/// </summary>
		public xxxx()
		{
		}
	}

}
