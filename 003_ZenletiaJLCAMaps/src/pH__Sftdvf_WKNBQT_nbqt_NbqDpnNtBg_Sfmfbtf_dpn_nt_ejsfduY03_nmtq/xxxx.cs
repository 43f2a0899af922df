/*
 * Holds a fixed set of symbol atoms for other code to use. Each atom is fetched once by name
 * through SymbolTable.getSymbol and kept in a public static field of xxxx, so callers read the
 * field instead of repeating the lookup. The class has no methods or logic of its own.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY03_nmtq
{
	public class xxxx
	{
		/// <summary>
		/// C# runs these static initializers in textual order the first time xxxx is used, so every
		/// getSymbol call here happens at that moment, once per field. An exception from any one of
		/// them reaches the caller as a TypeInitializationException.
		/// </summary>
		public static SymbolAtom z138927 = SymbolTable.getSymbol("p4");
		/// <summary>
		/// None of these fields is readonly, so code outside the class can assign a different atom
		/// to any of them, and later readers see that new value.
		/// </summary>
		public static SymbolAtom m38912 = SymbolTable.getSymbol("p3");
		public static SymbolAtom z138429 = SymbolTable.getSymbol("%public");
		public static SymbolAtom m38450 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m38442 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m38412 = SymbolTable.getSymbol("b");
		public static SymbolAtom z138411 = SymbolTable.getSymbol("a");
		/// <summary>
		/// Names that share a stem but differ in prefix, such as "$dot" here and "%dot" further
		/// down, are different strings and so separate lookups, and their fields cannot stand in
		/// for one another.
		/// </summary>
		public static SymbolAtom z138415 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom m38418 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z138443 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom z138427 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z138399 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m38464 = SymbolTable.getSymbol("equal?");
		public static SymbolAtom z138477 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom z138537 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom z138419 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m38520 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom z139229 = SymbolTable.getSymbol("p6");
		public static SymbolAtom m38634 = SymbolTable.getSymbol("%integer");
		public static SymbolAtom z138645 = SymbolTable.getSymbol("$integer");
		public static SymbolAtom z138463 = SymbolTable.getSymbol("%valinarray");
		/// <summary>
		/// "&gt;&gt;new-params" and "&gt;&gt;old-params" further down are distinct names looked up
		/// separately.
		/// </summary>
		public static SymbolAtom z138431 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom m39228 = SymbolTable.getSymbol("p5");
		public static SymbolAtom z138403 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m39808 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom z139819 = SymbolTable.getSymbol("maps-add-pre-stats");
		public static SymbolAtom z138465 = SymbolTable.getSymbol("$super");
		public static SymbolAtom z148721 = SymbolTable.getSymbol("%type-value");
		public static SymbolAtom m48722 = SymbolTable.getSymbol("%float-value");
		public static SymbolAtom z138519 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z138479 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m38480 = SymbolTable.getSymbol("name");
		public static SymbolAtom m38428 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom z138795 = SymbolTable.getSymbol("%float");
		public static SymbolAtom m38498 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m38564 = SymbolTable.getSymbol("%out-param");
		public static SymbolAtom m39230 = SymbolTable.getSymbol("p7");
		public static SymbolAtom z138459 = SymbolTable.getSymbol("%cast");
		public static SymbolAtom z138533 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom m38430 = SymbolTable.getSymbol("%override");
		public static SymbolAtom z138423 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m38420 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom m38462 = SymbolTable.getSymbol("%ref-param");
		public static SymbolAtom m38478 = SymbolTable.getSymbol("%byref");
		public static SymbolAtom z138421 = SymbolTable.getSymbol("->");
		public static SymbolAtom z138451 = SymbolTable.getSymbol("$array");
		public static SymbolAtom m38452 = SymbolTable.getSymbol("$byte");
		public static SymbolAtom m38444 = SymbolTable.getSymbol("$id");
		/// <summary>
		/// The bare "p" is its own name, separate from "p1" through "p7", and its field is set
		/// independently of theirs.
		/// </summary>
		public static SymbolAtom m38530 = SymbolTable.getSymbol("p");
		public static SymbolAtom m38510 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m38426 = SymbolTable.getSymbol(">>old-params");
	}
}
