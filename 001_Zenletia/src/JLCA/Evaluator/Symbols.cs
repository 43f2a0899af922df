using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Evaluator {
    /// <summary>
    /// Interned symbols of this module's rules, each fetched once from SymbolTable when the class is
    /// first used.
    /// </summary>
    public class Symbols {
        public static SymbolAtom m120 = SymbolTable.getSymbol("m120");
        public static SymbolAtom m66 = SymbolTable.getSymbol("m66");
        public static SymbolAtom z1103 = SymbolTable.getSymbol("z1103");
    }
}
