/*
 * Builds a fixed table of symbol atoms as public static fields. Each field gets the atom returned
 * by the symbol table's getSymbol for one literal name, reached through the Scheme alias of the
 * runtime's parser namespace. Nothing in the class reads or changes the atoms after they are made,
 * so other code uses them only through the field names. The class's static initializer sets the
 * fields in the order they are written, at or before the first access to any of them, and runs
 * once per application domain. The names fall into groups by prefix, such as %, $, >>, temp_,
 * logm- and supp-, but the groups are not kept together.
 */
using Zenletia.Kablok.Runtime;
using Scheme = Zenletia.Kablok.Runtime.parser;
namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq
{
	/// <summary>
	/// The class has no constructor, methods or instance members, so an instance carries no state
	/// and only the 113 static fields matter. If any getSymbol call throws, the type initializer
	/// fails. From then on, every access to any field raises TypeInitializationException, and none
	/// of the fields can be read for the rest of that application domain.
	/// </summary>
	public class xxxx
	{
		/// <summary>
		/// Field names are a letter and a number that match neither the symbol text nor the written
		/// order, so find a symbol by searching for its string. This is one of five logm- strings;
		/// their numeric endings are 1100 here, then 1125, 1092, 1043 and 1073 further down.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m14202 = Scheme.SymbolTable.getSymbol("logm-catch-clause-with-same-excep-1100");
		/// <summary>
		/// Strings starting with % are the largest group. They include words matching C# modifier
		/// keywords, such as %override, %protected, %abstract, %readonly and %public. They also
		/// include type words such as %boolean, %byte, %sbyte, %integer, %short, %long, %float,
		/// %double and %char.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z113171 = Scheme.SymbolTable.getSymbol("%override");
		public static Scheme.sexpressions.atoms.SymbolAtom z113177 = Scheme.SymbolTable.getSymbol("%boolean");
		/// <summary>
		/// p11 is the highest of the numbered p names. All of p1 through p11 appear, eleven in all,
		/// scattered across the class rather than in numeric order, and a bare p sits among them.
		/// The position of a field therefore tells nothing about its number.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z113119 = Scheme.SymbolTable.getSymbol("p11");
		public static Scheme.sexpressions.atoms.SymbolAtom z113215 = Scheme.SymbolTable.getSymbol("%generated-cast-cs");
		public static Scheme.sexpressions.atoms.SymbolAtom z113217 = Scheme.SymbolTable.getSymbol("%byte");
		public static Scheme.sexpressions.atoms.SymbolAtom m13218 = Scheme.SymbolTable.getSymbol("%sbyte");
		public static Scheme.sexpressions.atoms.SymbolAtom z114097 = Scheme.SymbolTable.getSymbol("%new-modifier");
		public static Scheme.sexpressions.atoms.SymbolAtom m14124 = Scheme.SymbolTable.getSymbol("ids_different_exceptions_thrown");
		public static Scheme.sexpressions.atoms.SymbolAtom m14316 = Scheme.SymbolTable.getSymbol("%protected");
		public static Scheme.sexpressions.atoms.SymbolAtom m14532 = Scheme.SymbolTable.getSymbol("%this");
		public static Scheme.sexpressions.atoms.SymbolAtom z114659 = Scheme.SymbolTable.getSymbol("logm-outparam-must-have-val-1125");
		public static Scheme.sexpressions.atoms.SymbolAtom m14660 = Scheme.SymbolTable.getSymbol("%abstract");
		public static Scheme.sexpressions.atoms.SymbolAtom z114661 = Scheme.SymbolTable.getSymbol("%out");
		public static Scheme.sexpressions.atoms.SymbolAtom z114717 = Scheme.SymbolTable.getSymbol("%readonly");
		/// <summary>
		/// This starts the temp_ group, which has sixteen names: this run up to temp_ienummoniker,
		/// then temp_string, temp_long, temp_int, temp_stream and temp_intptr further down. Nothing
		/// inside this class refers to any of them.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z115225 = Scheme.SymbolTable.getSymbol("temp_ucomienumstring");
		/// <summary>
		/// declare-temp-var sits inside the temp_ run but is a plain hyphenated name, like
		/// add-pre-stats, add-support and get-support-classname further down. It belongs to no
		/// prefix group.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m15226 = Scheme.SymbolTable.getSymbol("declare-temp-var");
		public static Scheme.sexpressions.atoms.SymbolAtom m15244 = Scheme.SymbolTable.getSymbol("%ref-param");
		public static Scheme.sexpressions.atoms.SymbolAtom z115247 = Scheme.SymbolTable.getSymbol("%byref");
		public static Scheme.sexpressions.atoms.SymbolAtom m15260 = Scheme.SymbolTable.getSymbol("temp_object");
		public static Scheme.sexpressions.atoms.SymbolAtom m15276 = Scheme.SymbolTable.getSymbol("temp_ucomirunningobjecttable");
		public static Scheme.sexpressions.atoms.SymbolAtom z115419 = Scheme.SymbolTable.getSymbol("temp_ucomienumconnections");
		public static Scheme.sexpressions.atoms.SymbolAtom m15436 = Scheme.SymbolTable.getSymbol("temp_guid");
		public static Scheme.sexpressions.atoms.SymbolAtom m15452 = Scheme.SymbolTable.getSymbol("temp_ucomiconnectionpointcontainer");
		public static Scheme.sexpressions.atoms.SymbolAtom m15498 = Scheme.SymbolTable.getSymbol("temp_ucomienumconnectionpoints");
		public static Scheme.sexpressions.atoms.SymbolAtom m15516 = Scheme.SymbolTable.getSymbol("temp_ucomiconnectionpoint");
		public static Scheme.sexpressions.atoms.SymbolAtom z115685 = Scheme.SymbolTable.getSymbol("temp_imoniker");
		public static Scheme.sexpressions.atoms.SymbolAtom m15848 = Scheme.SymbolTable.getSymbol("logm-parameter-def-changed-1092");
		/// <summary>
		/// First of six supp- names. The others are supp-safearraysupport, supp-filetimetoint64,
		/// supp-ucomimonikersupport, supp-ipersiststream and supp-getbytes, all further down and
		/// not next to each other.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z116041 = Scheme.SymbolTable.getSymbol("supp-unmarshalinterface");
		public static Scheme.sexpressions.atoms.SymbolAtom z116065 = Scheme.SymbolTable.getSymbol("temp_iunknown");
		public static Scheme.sexpressions.atoms.SymbolAtom z116127 = Scheme.SymbolTable.getSymbol("temp_ienummoniker");
		public static Scheme.sexpressions.atoms.SymbolAtom z116157 = Scheme.SymbolTable.getSymbol("temp_string");
		public static Scheme.sexpressions.atoms.SymbolAtom z116173 = Scheme.SymbolTable.getSymbol("temp_long");
		/// <summary>
		/// First of ten $ names: $array, $byte, $integer, $call, $=, $super, $dot, $id, $class-decl
		/// and $interface-decl. Seven of them share their text after the prefix with a % name:
		/// array, byte, integer, call, =, dot and id. Each member of such a pair is a different
		/// string, so each one gets its own getSymbol call and its own field.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m13134 = Scheme.SymbolTable.getSymbol("$array");
		public static Scheme.sexpressions.atoms.SymbolAtom z113135 = Scheme.SymbolTable.getSymbol("$byte");
		/// <summary>
		/// equal? and -type-of?, a few lines below, are the only two strings that end in a question
		/// mark.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z114533 = Scheme.SymbolTable.getSymbol("equal?");
		public static Scheme.sexpressions.atoms.SymbolAtom m13132 = Scheme.SymbolTable.getSymbol("p");
		/// <summary>
		/// First of six &gt;&gt; names: &gt;&gt;not-map, &gt;&gt;old-params, &gt;&gt;new-decl,
		/// &gt;&gt;new-params, &gt;&gt;prop-decl and &gt;&gt;new-mods. The unprefixed not-map and
		/// internal-not-map further down are separate strings and get their own fields.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z113205 = Scheme.SymbolTable.getSymbol(">>not-map");
		public static Scheme.sexpressions.atoms.SymbolAtom z113167 = Scheme.SymbolTable.getSymbol(">>old-params");
		public static Scheme.sexpressions.atoms.SymbolAtom m13112 = Scheme.SymbolTable.getSymbol("p4");
		/// <summary>
		/// -&gt; is the only string with no letters that also lacks a % or $ prefix; %= and $= are
		/// the other letterless strings.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z113129 = Scheme.SymbolTable.getSymbol("->");
		public static Scheme.sexpressions.atoms.SymbolAtom z113115 = Scheme.SymbolTable.getSymbol("p7");
		public static Scheme.sexpressions.atoms.SymbolAtom z113707 = Scheme.SymbolTable.getSymbol("$integer");
		public static Scheme.sexpressions.atoms.SymbolAtom z113123 = Scheme.SymbolTable.getSymbol("%new");
		public static Scheme.sexpressions.atoms.SymbolAtom z113125 = Scheme.SymbolTable.getSymbol("current-class");
		public static Scheme.sexpressions.atoms.SymbolAtom z113127 = Scheme.SymbolTable.getSymbol("map-cast");
		public static Scheme.sexpressions.atoms.SymbolAtom m13190 = Scheme.SymbolTable.getSymbol("%integer");
		public static Scheme.sexpressions.atoms.SymbolAtom m13122 = Scheme.SymbolTable.getSymbol("$call");
		/// <summary>
		/// -type-of? begins with a hyphen, so it belongs to none of the prefix groups. Its leading
		/// hyphen is part of the string passed to getSymbol.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z113133 = Scheme.SymbolTable.getSymbol("-type-of?");
		public static Scheme.sexpressions.atoms.SymbolAtom m13170 = Scheme.SymbolTable.getSymbol("%public");
		public static Scheme.sexpressions.atoms.SymbolAtom m17698 = Scheme.SymbolTable.getSymbol("%float");
		public static Scheme.sexpressions.atoms.SymbolAtom m13202 = Scheme.SymbolTable.getSymbol("%=");
		public static Scheme.sexpressions.atoms.SymbolAtom z113311 = Scheme.SymbolTable.getSymbol("$=");
		/// <summary>
		/// c is one of four single-letter strings, along with b, a and the bare p. Their field
		/// names have no letters in common with the strings.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m13308 = Scheme.SymbolTable.getSymbol("c");
		/// <summary>
		/// remove-source-expression and maps-add-pre-stats, on the next line, are plain hyphenated
		/// names. maps-add-pre-stats and the later add-pre-stats differ only by their maps- start,
		/// so they are two separate strings and two separate fields.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z115921 = Scheme.SymbolTable.getSymbol("remove-source-expression");
		public static Scheme.sexpressions.atoms.SymbolAtom m13424 = Scheme.SymbolTable.getSymbol("maps-add-pre-stats");
		public static Scheme.sexpressions.atoms.SymbolAtom m13114 = Scheme.SymbolTable.getSymbol("p6");
		public static Scheme.sexpressions.atoms.SymbolAtom m13168 = Scheme.SymbolTable.getSymbol(">>new-decl");
		public static Scheme.sexpressions.atoms.SymbolAtom m13264 = Scheme.SymbolTable.getSymbol("%overloads");
		public static Scheme.sexpressions.atoms.SymbolAtom m13172 = Scheme.SymbolTable.getSymbol(">>new-params");
		public static Scheme.sexpressions.atoms.SymbolAtom z113173 = Scheme.SymbolTable.getSymbol("%variable");
		public static Scheme.sexpressions.atoms.SymbolAtom m13174 = Scheme.SymbolTable.getSymbol("%byval");
		public static Scheme.sexpressions.atoms.SymbolAtom z113175 = Scheme.SymbolTable.getSymbol("%var");
		public static Scheme.sexpressions.atoms.SymbolAtom m13100 = Scheme.SymbolTable.getSymbol("%id");
		public static Scheme.sexpressions.atoms.SymbolAtom m13108 = Scheme.SymbolTable.getSymbol("b");
		public static Scheme.sexpressions.atoms.SymbolAtom m17602 = Scheme.SymbolTable.getSymbol("%char");
		public static Scheme.sexpressions.atoms.SymbolAtom z113747 = Scheme.SymbolTable.getSymbol(">>prop-decl");
		public static Scheme.sexpressions.atoms.SymbolAtom m14652 = Scheme.SymbolTable.getSymbol("%valinarray");
		public static Scheme.sexpressions.atoms.SymbolAtom z113111 = Scheme.SymbolTable.getSymbol("p3");
		public static Scheme.sexpressions.atoms.SymbolAtom m13116 = Scheme.SymbolTable.getSymbol("p8");
		public static Scheme.sexpressions.atoms.SymbolAtom z113117 = Scheme.SymbolTable.getSymbol("p9");
		public static Scheme.sexpressions.atoms.SymbolAtom m13118 = Scheme.SymbolTable.getSymbol("p10");
		public static Scheme.sexpressions.atoms.SymbolAtom m13124 = Scheme.SymbolTable.getSymbol("%call");
		public static Scheme.sexpressions.atoms.SymbolAtom m13452 = Scheme.SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static Scheme.sexpressions.atoms.SymbolAtom m13096 = Scheme.SymbolTable.getSymbol("expression");
		public static Scheme.sexpressions.atoms.SymbolAtom z113109 = Scheme.SymbolTable.getSymbol("p1");
		public static Scheme.sexpressions.atoms.SymbolAtom m13216 = Scheme.SymbolTable.getSymbol("%array");
		public static Scheme.sexpressions.atoms.SymbolAtom m14534 = Scheme.SymbolTable.getSymbol("$super");
		public static Scheme.sexpressions.atoms.SymbolAtom z113161 = Scheme.SymbolTable.getSymbol("$dot");
		public static Scheme.sexpressions.atoms.SymbolAtom m14530 = Scheme.SymbolTable.getSymbol("%cast");
		public static Scheme.sexpressions.atoms.SymbolAtom m13164 = Scheme.SymbolTable.getSymbol("%dot");
		public static Scheme.sexpressions.atoms.SymbolAtom z113113 = Scheme.SymbolTable.getSymbol("p5");
		public static Scheme.sexpressions.atoms.SymbolAtom m13110 = Scheme.SymbolTable.getSymbol("p2");
		public static Scheme.sexpressions.atoms.SymbolAtom m13176 = Scheme.SymbolTable.getSymbol("name");
		public static Scheme.sexpressions.atoms.SymbolAtom m13426 = Scheme.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static Scheme.sexpressions.atoms.SymbolAtom z114435 = Scheme.SymbolTable.getSymbol("internal-not-map");
		public static Scheme.sexpressions.atoms.SymbolAtom z113169 = Scheme.SymbolTable.getSymbol(">>new-mods");
		public static Scheme.sexpressions.atoms.SymbolAtom m13142 = Scheme.SymbolTable.getSymbol("$id");
		/// <summary>
		/// get-support-classname and add-support, a few lines below, are plain names placed among
		/// the supp- strings. Neither carries the supp- prefix.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m16042 = Scheme.SymbolTable.getSymbol("get-support-classname");
		public static Scheme.sexpressions.atoms.SymbolAtom m13158 = Scheme.SymbolTable.getSymbol("a");
		public static Scheme.sexpressions.atoms.SymbolAtom z114657 = Scheme.SymbolTable.getSymbol("add-pre-stats");
		/// <summary>
		/// *statements-control* and the later *current-statement* are the only two strings wrapped
		/// in asterisks.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m14658 = Scheme.SymbolTable.getSymbol("*statements-control*");
		public static Scheme.sexpressions.atoms.SymbolAtom z117395 = Scheme.SymbolTable.getSymbol("supp-safearraysupport");
		public static Scheme.sexpressions.atoms.SymbolAtom m16040 = Scheme.SymbolTable.getSymbol("add-support");
		public static Scheme.sexpressions.atoms.SymbolAtom m17638 = Scheme.SymbolTable.getSymbol("%double");
		public static Scheme.sexpressions.atoms.SymbolAtom z117827 = Scheme.SymbolTable.getSymbol("%short");
		public static Scheme.sexpressions.atoms.SymbolAtom m13126 = Scheme.SymbolTable.getSymbol("%param");
		public static Scheme.sexpressions.atoms.SymbolAtom z114653 = Scheme.SymbolTable.getSymbol("%out-param");
		public static Scheme.sexpressions.atoms.SymbolAtom m13272 = Scheme.SymbolTable.getSymbol("not-map");
		public static Scheme.sexpressions.atoms.SymbolAtom z113425 = Scheme.SymbolTable.getSymbol("print-warning");
		public static Scheme.sexpressions.atoms.SymbolAtom m16192 = Scheme.SymbolTable.getSymbol("supp-filetimetoint64");
		public static Scheme.sexpressions.atoms.SymbolAtom z116193 = Scheme.SymbolTable.getSymbol("supp-ucomimonikersupport");
		public static Scheme.sexpressions.atoms.SymbolAtom z116209 = Scheme.SymbolTable.getSymbol("temp_int");
		public static Scheme.sexpressions.atoms.SymbolAtom m16540 = Scheme.SymbolTable.getSymbol("supp-ipersiststream");
		public static Scheme.sexpressions.atoms.SymbolAtom m16798 = Scheme.SymbolTable.getSymbol("temp_stream");
		public static Scheme.sexpressions.atoms.SymbolAtom z116831 = Scheme.SymbolTable.getSymbol("%long");
		public static Scheme.sexpressions.atoms.SymbolAtom z116919 = Scheme.SymbolTable.getSymbol("temp_intptr");
		/// <summary>
		/// This and the last field stay among their neighbours only by order. The initializer sets
		/// them in the sequence written, so an added field is set after everything above it.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom z117073 = Scheme.SymbolTable.getSymbol("*current-statement*");
		public static Scheme.sexpressions.atoms.SymbolAtom z117075 = Scheme.SymbolTable.getSymbol("$class-decl");
		public static Scheme.sexpressions.atoms.SymbolAtom m17076 = Scheme.SymbolTable.getSymbol("$interface-decl");
		public static Scheme.sexpressions.atoms.SymbolAtom m17082 = Scheme.SymbolTable.getSymbol("content");
		public static Scheme.sexpressions.atoms.SymbolAtom z117587 = Scheme.SymbolTable.getSymbol("supp-getbytes");
		/// <summary>
		/// %array-access is the last of the 113 fields. Its getSymbol call runs after the other 112
		/// when the static initializer runs, and any field added below it would be set later still.
		/// </summary>
		public static Scheme.sexpressions.atoms.SymbolAtom m18590 = Scheme.SymbolTable.getSymbol("%array-access");
	}
}
