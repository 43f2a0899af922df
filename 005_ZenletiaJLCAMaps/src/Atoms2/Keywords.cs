using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.Atoms2
{
    using Zenletia.Kablok.Runtime.parser;

    /// <summary>
    /// Holds the symbols that the ControlDock maps match, bind and call. No file held this class;
    /// each string is the one that the other maps (and ControlAtoms.SymbolRegistry) use in the same
    /// place.
    /// </summary>
    public class Keywords
    {
        public static SymbolAtom z117041 = SymbolTable.getSymbol("expression");
        public static SymbolAtom z117045 = SymbolTable.getSymbol("%id");
        public static SymbolAtom m17056 = SymbolTable.getSymbol("$dot");
        public static SymbolAtom m17052 = SymbolTable.getSymbol("a");
        public static SymbolAtom z117053 = SymbolTable.getSymbol("b");
        public static SymbolAtom m17058 = SymbolTable.getSymbol("remove-source-expression");
        public static SymbolAtom z117059 = SymbolTable.getSymbol("maps-add-pre-stats");
        public static SymbolAtom m17060 = SymbolTable.getSymbol("map-cast");
        public static SymbolAtom z117061 = SymbolTable.getSymbol("%integer");
        public static SymbolAtom m17062 = SymbolTable.getSymbol("%dot");
        public static SymbolAtom m17072 = SymbolTable.getSymbol("$call");
        public static SymbolAtom z117073 = SymbolTable.getSymbol("%new");
        public static SymbolAtom m17074 = SymbolTable.getSymbol("%call");
        public static SymbolAtom z117075 = SymbolTable.getSymbol("current-class");
        public static SymbolAtom m17076 = SymbolTable.getSymbol("%param");
    }
}
