using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.SymbolTable
{
    /// <summary>
    /// Holds the symbols that the ToolBarButtonClickEvent maps match, bind and call. No file held this
    /// class; each string is the one that the other maps use in the same place.
    /// </summary>
    public class SymbolKeys
    {
        public static SymbolAtom z152637 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static SymbolAtom z152641 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static SymbolAtom m52652 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$dot");
        public static SymbolAtom m52648 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        public static SymbolAtom z152649 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        public static SymbolAtom z152661 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("$=");
        public static SymbolAtom m52658 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        public static SymbolAtom z152653 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        public static SymbolAtom m52654 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->");
        public static SymbolAtom m52662 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
    }
}
