using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.Evaluator.pH__Sftdvf_Usbotmbups_WK___Svmft_Nfuipe_Efdmbsbujpo_Gvodujpot2_norrerex
{
	/// <summary>
	/// Quoted constants of this module's rules that the constant list above does not hold.
	/// </summary>
	public partial class Builtins
	{
		public static SymbolAtom m50642 = SymbolTable.getSymbol("m50642");
		public static SymbolAtom m50650 = SymbolTable.getSymbol("m50650");
		public static SymbolAtom m50666 = SymbolTable.getSymbol("m50666");
		public static SymbolAtom m50756 = SymbolTable.getSymbol("m50756");
		public static SymbolAtom m50758 = SymbolTable.getSymbol("m50758");
		public static SymbolAtom m50784 = SymbolTable.getSymbol("m50784");
		public static SymbolAtom m50808 = SymbolTable.getSymbol("m50808");
		public static SymbolAtom m50854 = SymbolTable.getSymbol("m50854");
		public static SymbolAtom m50864 = SymbolTable.getSymbol("m50864");
		public static SymbolAtom m50866 = SymbolTable.getSymbol("m50866");
		public static SymbolAtom m50874 = SymbolTable.getSymbol("m50874");
		public static SymbolAtom m50876 = SymbolTable.getSymbol("m50876");
		public static SymbolAtom m50878 = SymbolTable.getSymbol("m50878");
		public static SymbolAtom m50890 = SymbolTable.getSymbol("m50890");
		public static SymbolAtom m50904 = SymbolTable.getSymbol("m50904");
		public static SymbolAtom m50908 = SymbolTable.getSymbol("m50908");
		public static SymbolAtom m50950 = SymbolTable.getSymbol("m50950");
		public static SymbolAtom m50958 = SymbolTable.getSymbol("m50958");
		public static SymbolAtom m50996 = SymbolTable.getSymbol("m50996");
		public static SymbolAtom m51038 = SymbolTable.getSymbol("m51038");
		public static SymbolAtom z150631 = SymbolTable.getSymbol("z150631");
		public static SymbolAtom z150643 = SymbolTable.getSymbol("z150643");
		public static SymbolAtom z150651 = SymbolTable.getSymbol("z150651");
		public static SymbolAtom z150677 = SymbolTable.getSymbol("z150677");
		public static SymbolAtom z150691 = SymbolTable.getSymbol("z150691");
		public static SymbolAtom z150757 = SymbolTable.getSymbol("z150757");
		public static SymbolAtom z150759 = SymbolTable.getSymbol("z150759");
		public static SymbolAtom z150809 = SymbolTable.getSymbol("z150809");
		public static SymbolAtom z150853 = SymbolTable.getSymbol("z150853");
		public static SymbolAtom z150867 = SymbolTable.getSymbol("z150867");
		public static SymbolAtom z150875 = SymbolTable.getSymbol("z150875");
		public static SymbolAtom z150877 = SymbolTable.getSymbol("z150877");
		public static SymbolAtom z150901 = SymbolTable.getSymbol("z150901");
		public static SymbolAtom z150905 = SymbolTable.getSymbol("z150905");
		public static SymbolAtom z150949 = SymbolTable.getSymbol("z150949");
		public static SymbolAtom z151055 = SymbolTable.getSymbol("z151055");
		public static SymbolAtom z151057 = SymbolTable.getSymbol("z151057");
		public static SymbolAtom z151059 = SymbolTable.getSymbol("z151059");
		public static SymbolAtom z151061 = SymbolTable.getSymbol("z151061");
		public static SymbolAtom z151063 = SymbolTable.getSymbol("z151063");
		public static SymbolAtom z151065 = SymbolTable.getSymbol("z151065");
		public static SymbolAtom z151067 = SymbolTable.getSymbol("z151067");
		public static SymbolAtom z151069 = SymbolTable.getSymbol("z151069");
		public static SymbolAtom z151071 = SymbolTable.getSymbol("z151071");
		public static SymbolAtom z151073 = SymbolTable.getSymbol("z151073");
		public static SymbolAtom z151083 = SymbolTable.getSymbol("z151083");
	}
}
