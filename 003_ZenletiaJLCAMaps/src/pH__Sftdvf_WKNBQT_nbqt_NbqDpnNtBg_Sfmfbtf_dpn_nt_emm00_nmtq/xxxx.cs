using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq
{
	/// <summary>
	/// Symbol atoms that the rules of this namespace name but that no other file declares. Only
	/// the string passed to getSymbol matters: each one is read off how the rules use the field
	/// (the pattern they bind, the functor they test, the function they look up).
	/// </summary>
	public class xxxx
	{
		public static SymbolAtom m64544 = SymbolTable.getSymbol("expression");
		public static SymbolAtom m64548 = SymbolTable.getSymbol("%id");
		public static SymbolAtom m64556 = SymbolTable.getSymbol("a");
		public static SymbolAtom z164557 = SymbolTable.getSymbol("p1");
		public static SymbolAtom m64558 = SymbolTable.getSymbol("b");
		public static SymbolAtom z164561 = SymbolTable.getSymbol("$call");
		public static SymbolAtom m64562 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z164563 = SymbolTable.getSymbol("%call");
		public static SymbolAtom m64564 = SymbolTable.getSymbol("current-class");
		public static SymbolAtom z164565 = SymbolTable.getSymbol("%param");
		public static SymbolAtom m64566 = SymbolTable.getSymbol("->");
		public static SymbolAtom z164573 = SymbolTable.getSymbol("p2");
		public static SymbolAtom m64576 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z164579 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z164583 = SymbolTable.getSymbol(">>old-params");
		public static SymbolAtom m64584 = SymbolTable.getSymbol(">>new-decl");
		public static SymbolAtom z164585 = SymbolTable.getSymbol(">>new-mods");
		public static SymbolAtom m64586 = SymbolTable.getSymbol("%public");
		public static SymbolAtom z164587 = SymbolTable.getSymbol(">>new-params");
		public static SymbolAtom z164601 = SymbolTable.getSymbol("%boolean");
		public static SymbolAtom z164609 = SymbolTable.getSymbol("not-map");
		public static SymbolAtom m64626 = SymbolTable.getSymbol("c");
		public static SymbolAtom z164631 = SymbolTable.getSymbol(">>not-map");
		public static SymbolAtom m64656 = SymbolTable.getSymbol("map-cast");
		public static SymbolAtom m64660 = SymbolTable.getSymbol("%override");
		public static SymbolAtom z164661 = SymbolTable.getSymbol("%variable");
		public static SymbolAtom m64662 = SymbolTable.getSymbol("%byval");
		public static SymbolAtom z164663 = SymbolTable.getSymbol("%var");
		public static SymbolAtom m64664 = SymbolTable.getSymbol("name");
		public static SymbolAtom z164689 = SymbolTable.getSymbol("-type-of?");
		public static SymbolAtom m64690 = SymbolTable.getSymbol("$array");
		public static SymbolAtom z164703 = SymbolTable.getSymbol("p3");
		public static SymbolAtom m64708 = SymbolTable.getSymbol("p");
		public static SymbolAtom z164925 = SymbolTable.getSymbol("$char");
		public static SymbolAtom z164971 = SymbolTable.getSymbol("$byte");
		public static SymbolAtom m65018 = SymbolTable.getSymbol("$id");
		public static SymbolAtom m65682 = SymbolTable.getSymbol("remove-source-expression");
		public static SymbolAtom z165821 = SymbolTable.getSymbol("%integer");
		/// <summary>
		/// Nothing in the rules tells these spellings; each field gets its own name as a spelling
		/// that is unique in this holder.
		/// </summary>
		public static SymbolAtom z164691 = SymbolTable.getSymbol("z164691");
		public static SymbolAtom z164697 = SymbolTable.getSymbol("z164697");
		public static SymbolAtom m64742 = SymbolTable.getSymbol("m64742");
		public static SymbolAtom m64788 = SymbolTable.getSymbol("m64788");
		public static SymbolAtom z164879 = SymbolTable.getSymbol("z164879");
		public static SymbolAtom m65480 = SymbolTable.getSymbol("m65480");
		public static SymbolAtom m65756 = SymbolTable.getSymbol("m65756");
		public static SymbolAtom m66376 = SymbolTable.getSymbol("m66376");
	}
}
