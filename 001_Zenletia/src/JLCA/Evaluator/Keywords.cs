/*
 * Provides fixed SymbolAtom fields for this module's rules. Every field except z157 looks up a
 * spelling equal to the field's own name.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Evaluator {
    /// <summary>
    /// Interned symbols of this module's rules, each fetched once from SymbolTable when the class is
    /// first used.
    /// </summary>
    public class Keywords {
        /// <summary>
        /// Within the m group and the z group, fields are sorted by spelling as text, so m16
        /// follows m114. Static initializers run in this textual order.
        /// </summary>
        public static SymbolAtom m100 = SymbolTable.getSymbol("m100");
        public static SymbolAtom m102 = SymbolTable.getSymbol("m102");
        public static SymbolAtom m114 = SymbolTable.getSymbol("m114");
        public static SymbolAtom m16 = SymbolTable.getSymbol("m16");
        public static SymbolAtom m32 = SymbolTable.getSymbol("m32");
        public static SymbolAtom m36 = SymbolTable.getSymbol("m36");
        public static SymbolAtom m38 = SymbolTable.getSymbol("m38");
        public static SymbolAtom m42 = SymbolTable.getSymbol("m42");
        public static SymbolAtom m62 = SymbolTable.getSymbol("m62");
        public static SymbolAtom m86 = SymbolTable.getSymbol("m86");
        public static SymbolAtom m92 = SymbolTable.getSymbol("m92");
        public static SymbolAtom z1101 = SymbolTable.getSymbol("z1101");
        public static SymbolAtom z1119 = SymbolTable.getSymbol("z1119");
        public static SymbolAtom z1121 = SymbolTable.getSymbol("z1121");
        public static SymbolAtom z131 = SymbolTable.getSymbol("z131");
        /// <summary>
        /// This field looks up "callxoperator", not "z157". Searching for the field's name will not
        /// find the spelling it holds, so code using this field works with the atom for
        /// "callxoperator".
        /// </summary>
        public static SymbolAtom z157 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom z189 = SymbolTable.getSymbol("z189");
        public static SymbolAtom z195 = SymbolTable.getSymbol("z195");
        public static SymbolAtom z199 = SymbolTable.getSymbol("z199");
    }
}
