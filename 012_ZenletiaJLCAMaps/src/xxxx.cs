/*
 * Holds a set of SymbolAtom values, one per public static field, each looked up from
 * SymbolTable.getSymbol with a fixed string. The lookups run once, as static field initializers,
 * before any of these fields is first read, so callers get an atom without passing a name string
 * themselves. The class keeps no other state and has no methods, and nothing in it reads one field
 * from another. Any field can be read, or replaced, through the class name.
 */
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_mboh01_nmtq {
	/// <summary>
	/// The class is never instantiated for any purpose here, since every member is static. The
	/// fields are public and not readonly, so any code can assign a different atom to one of them,
	/// and every later reader then sees that atom instead of the lookup result.
	/// </summary>
	public class xxxx {
		/// <summary>
		/// Static initializers run in the order they appear in the class. Each one reads only its
		/// own string literal, so moving a line changes only the order of the getSymbol calls, not
		/// the stored atoms. If getSymbol throws for any entry, the runtime raises
		/// TypeInitializationException and the whole class stays unusable for that process, not
		/// just the one field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35926 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$array");
		/// <summary>
		/// Field identifiers carry no visible link to their strings: m35674 holds the atom for
		/// "logm-params-throw-exception-1101". To find a symbol, search the literals, not the field
		/// names. The lookup uses the exact text, so editing even the trailing digits passes a
		/// different name to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35674 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-params-throw-exception-1101");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36086 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tochararray");
		/// <summary>
		/// Many names here begin with "%", and several also appear with a "$" prefix, each in its
		/// own field. For example, "%char" here and "$char" further down are different strings.
		/// They are therefore looked up separately and stored separately, and the code never treats
		/// them as interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136103 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137665 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35112 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%sealed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m37906 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-writestacktrace");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135605 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%ref-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137733 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%base");
		/// <summary>
		/// The "%char" entry pairs with the "$char" entry near the end of the class. Keep both if
		/// either is renamed, because each is fetched by its own literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135849 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135927 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$byte");
		/// <summary>
		/// Names starting with "logm-" mostly end in a hyphen and a number, but not all do:
		/// "logm-different-exceptions-thrown" has no number. The suffix is part of the string
		/// handed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137823 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-catch-clause-with-same-excep-1100");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136581 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35184 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36532 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-expression-used-more-than-once-1181");
		/// <summary>
		/// A trailing "?" is part of the symbol text and is passed unchanged. The same applies to
		/// "equal?" below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136533 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-secondary-effects-exp?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35260 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137735 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// "logm-parameter-def-changed-1092" here and "logm-parameter-def-changed" near the end
		/// differ only by the numeric suffix. They are two separate lookups held in two separate
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137647 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-parameter-def-changed-1092");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136019 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmpchar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135185 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%short");
		/// <summary>
		/// This block of names starting with "&gt;&gt;" ("new-params", "new-mods", "new-decl",
		/// "old-params", and later "not-map" and "prop-decl") keeps the two angle brackets in the
		/// string. Dropping them would look up a different name, such as the separate "not-map"
		/// entry further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35114 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135363 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135111 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35110 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135109 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35108 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		/// <summary>
		/// "-&gt;" is looked up as a plain two-character name, not as any C# operator. Every entry
		/// in this class is text handed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135105 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		/// <summary>
		/// Single-letter and short names such as "a", "b", "i", "j", "p" and "p1" through "p5" are
		/// ordinary entries like the rest. Only the literal tells them apart, and their field names
		/// are unrelated to the letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135095 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135291 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35124 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		/// <summary>
		/// "maps-add-pre-stats" and "add-pre-stats", found lower down, share a tail but are
		/// distinct strings. Each gets its own lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135135 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35136 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136501 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35410 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35096 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		/// <summary>
		/// "$call" here and "%call" just below form another prefix pair, like "$dot"/"%dot",
		/// "$id"/"%id" and "$array"/"%array". Each member of a pair has its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35102 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136021 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35084 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135423 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135099 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35088 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135141 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136579 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		/// <summary>
		/// The asterisks around "*statements-control*" belong to the name and are passed to
		/// getSymbol unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36580 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35422 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35444 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		/// <summary>
		/// Operator-like names such as "%=", "%==", "%&lt;", "%+", "%-", "%*", "%/" and "%pos++"
		/// are ordinary strings here. "%=" and "%==" are distinct literals, so they map to distinct
		/// lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36022 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137301 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-ithreadrunnable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m37736 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$super");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36506 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>prop-decl");
		/// <summary>
		/// The leading hyphen in "-type-of?" is part of the literal, so it must stay if this entry
		/// is copied or renamed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135125 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-type-of?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35126 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136205 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135533 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35148 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%override");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135601 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-support");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136577 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("j");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135603 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-support-classname");
		/// <summary>
		/// "not-map" is the unprefixed sibling of "&gt;&gt;not-map" above. The two strings differ,
		/// so the code keeps two separate atoms for them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135441 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135103 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137875 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%readonly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35290 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m37300 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-threadclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136583 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136023 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36584 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array-access");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35212 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135181 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-source-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36020 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declare-temp-var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136865 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-optimized-future-1068");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35456 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
		/// <summary>
		/// Type-like names come in "%" and "$" forms, for example "%integer" here and "$integer"
		/// just above. The same holds for long, short, byte, float, double, boolean and char.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135153 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36286 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35662 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137013 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136303 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$float");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135137 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-different-exceptions-thrown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m37666 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135149 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35150 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135151 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35152 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35104 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35596 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m37632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-thread-name-can-be-set-once-1140");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135507 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135871 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136575 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36320 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35312 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$short");
		/// <summary>
		/// The entries starting with "supp-" are looked up by their full hyphenated text, like
		/// every other entry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35602 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getsbytesfromstring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35636 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-getcharsfromstring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35874 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35620 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("supp-tobytearray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36582 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%<");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z136585 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%pos++");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36866 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmpstrbuild");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z135223 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%float");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m35970 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137429 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-parameter-def-changed");
		/// <summary>
		/// This is the last entry. A new symbol needs one more field of the same shape anywhere in
		/// the class, and its initializer then runs in textual order with the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m36102 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%-");
	}
}
