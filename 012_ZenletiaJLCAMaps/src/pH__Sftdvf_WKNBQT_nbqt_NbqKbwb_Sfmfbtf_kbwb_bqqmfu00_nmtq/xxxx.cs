/*
 * Table of SymbolAtom fields, each filled once at type initialization by SymbolTable.getSymbol
 * with a fixed name. No field initializer reads another field, so their textual order carries no
 * dependency. The names fall into families told apart only by a leading marker: a >> prefix, a %
 * prefix, a $ prefix, a mapbody+java-applet-applet- prefix, and plain names. Code that refers to
 * one of them must use the field holding the exact marker.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_bqqmfu00_nmtq
{
	
	/// <summary>
	/// Only public static fields, none readonly; the class holds no instance state and has no
	/// methods.
	/// </summary>
	public class xxxx
	{	
		/// <summary>
		/// z1103, m104 and m112 hold the symbols p1, p2 and p, names that differ only by a trailing
		/// digit or its absence.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1103 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		/// <summary>
		/// First of nine fields whose symbol starts with mapbody+java-applet-applet-. The rest are
		/// z1367, z1157, m172, z1223, z1239, z1257, m306 and z1353, and only the suffix after the
		/// last hyphen tells them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m92 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-getappletinfo");
		/// <summary>
		/// z165 and m62 are two distinct symbols, &gt;&gt;not-map and not-map, separated only by
		/// the &gt;&gt; marker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z165 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>not-map");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m62 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-map");
		/// <summary>
		/// One of six fields whose name carries the &gt;&gt; marker, alongside z165, m46, z145,
		/// z147 and z191.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m50 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-params");
		/// <summary>
		/// One of eight %-marked symbols; the others are m48, m40, z127, z125, m24, m12 and m224.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z149 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%overloads");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m48 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m46 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>old-params");
		/// <summary>
		/// Holds the two-character symbol -&gt;, the only name here made of punctuation alone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z141 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m40 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		/// <summary>
		/// m34 and m20 hold the one-letter symbols a and b.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1367 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-stop");
		/// <summary>
		/// $dot pairs with the %dot symbol in m40, just as z123 ($call) pairs with z125 (%call).
		/// The two markers make separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z137 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z127 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m26 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z125 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m24 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m20 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z123 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z191 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>new-body-function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m12 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m104 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m112 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m128 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maps-add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1129 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("print-warning");
		/// <summary>
		/// m130 and z1149 hold names ending in a number; the digits are part of the symbol name and
		/// must match exactly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m130 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-diff-return-val-1043");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1149 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-meth-diff-behave-1073");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1157 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-getdocumentbase");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m172 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-getimage");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1223 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-getparameterinfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m224 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1239 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-init");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1257 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-isactive");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m306 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-resize");
		/// <summary>
		/// Last of the mapbody+java-applet-applet- family; adding another field means another
		/// getSymbol call with its literal name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1353 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapbody+java-applet-applet-start");		
	}
}
