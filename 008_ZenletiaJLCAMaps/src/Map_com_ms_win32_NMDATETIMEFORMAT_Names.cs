using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// The symbols and constants of the NMDATETIMEFORMAT rules. Where a field id also stands in the
	/// xxxx or xxxxx holders of the same structure, it holds the same atom there.
	/// </summary>
	public class Map_com_ms_win32_NMDATETIMEFORMAT_Names
	{
		public static SymbolAtom z118155 = SymbolTable.getSymbol("expression");
		public static SymbolAtom z118160 = SymbolTable.getSymbol("add-win32api");
		public static SymbolAtom z119441 = SymbolTable.getSymbol("supp-nmdatetimeformat");
		public static SymbolAtom z119306 = SymbolTable.getSymbol("supp-nmhdr");
		public static SymbolAtom z119394 = SymbolTable.getSymbol("supp-systemtime");
		public static SymbolAtom z118162 = SymbolTable.getSymbol("%dot");
		public static SymbolAtom z118163 = SymbolTable.getSymbol("%id");
		public static SymbolAtom z118164 = SymbolTable.getSymbol("get-win32api-classname");
		public static SymbolAtom z118190 = SymbolTable.getSymbol("%new");
		public static SymbolAtom z118191 = SymbolTable.getSymbol("%call");
		public static SymbolAtom z118192 = SymbolTable.getSymbol("%param");
		public static SymbolAtom z118188 = SymbolTable.getSymbol("$call");
		public static SymbolAtom z118176 = SymbolTable.getSymbol("$dot");
		public static SymbolAtom z118178 = SymbolTable.getSymbol("->");
		public static SymbolAtom z118172 = SymbolTable.getSymbol("a");
		public static SymbolAtom z118173 = SymbolTable.getSymbol("b");
		public static StringAtom z119442 = new StringAtom("NMDATETIMEFORMAT");
		public static StringAtom z4192 = new StringAtom("nmhdr");
	}
}
