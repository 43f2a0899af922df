/*
 * Static fields give this module's rules their symbol atoms by name, and every field except
 * z129273 uses its own field name as the lookup string.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.ClosureRules {
    /// <summary>
    /// Interned symbols of this module's rules, each fetched once from SymbolTable when the class is
    /// first used.
    /// </summary>
    public class QuerySymbols {
        public static SymbolAtom m29248 = SymbolTable.getSymbol("m29248");
        public static SymbolAtom m29256 = SymbolTable.getSymbol("m29256");
        public static SymbolAtom m29262 = SymbolTable.getSymbol("m29262");
        public static SymbolAtom m29268 = SymbolTable.getSymbol("m29268");
        public static SymbolAtom m29276 = SymbolTable.getSymbol("m29276");
        public static SymbolAtom m29290 = SymbolTable.getSymbol("m29290");
        public static SymbolAtom m29294 = SymbolTable.getSymbol("m29294");
        public static SymbolAtom m29296 = SymbolTable.getSymbol("m29296");
        public static SymbolAtom m29304 = SymbolTable.getSymbol("m29304");
        public static SymbolAtom m29306 = SymbolTable.getSymbol("m29306");
        public static SymbolAtom m29314 = SymbolTable.getSymbol("m29314");
        public static SymbolAtom m29328 = SymbolTable.getSymbol("m29328");
        public static SymbolAtom m29330 = SymbolTable.getSymbol("m29330");
        public static SymbolAtom m29332 = SymbolTable.getSymbol("m29332");
        public static SymbolAtom m29334 = SymbolTable.getSymbol("m29334");
        public static SymbolAtom m29336 = SymbolTable.getSymbol("m29336");
        public static SymbolAtom m29344 = SymbolTable.getSymbol("m29344");
        public static SymbolAtom m29346 = SymbolTable.getSymbol("m29346");
        public static SymbolAtom m29352 = SymbolTable.getSymbol("m29352");
        public static SymbolAtom m29358 = SymbolTable.getSymbol("m29358");
        public static SymbolAtom z129247 = SymbolTable.getSymbol("z129247");
        public static SymbolAtom z129249 = SymbolTable.getSymbol("z129249");
        public static SymbolAtom z129251 = SymbolTable.getSymbol("z129251");
        /// <summary>
        /// LabelsConflictsInitializer.initialize binds this symbol to EvaluationClosure 0 in the
        /// environment, first, before it defines any QueryRule or SolveRule name.
        /// </summary>
        public static SymbolAtom z129253 = SymbolTable.getSymbol("z129253");
        public static SymbolAtom z129261 = SymbolTable.getSymbol("z129261");
        public static SymbolAtom z129265 = SymbolTable.getSymbol("z129265");
        /// <summary>
        /// This field is the one exception to the naming rule: it is looked up by the string
        /// callxoperator, not "z129273". Code that builds a symbol from this field's name would get
        /// a different atom from the one stored here.
        /// </summary>
        public static SymbolAtom z129273 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom z129285 = SymbolTable.getSymbol("z129285");
        public static SymbolAtom z129287 = SymbolTable.getSymbol("z129287");
        public static SymbolAtom z129289 = SymbolTable.getSymbol("z129289");
        public static SymbolAtom z129295 = SymbolTable.getSymbol("z129295");
        public static SymbolAtom z129299 = SymbolTable.getSymbol("z129299");
        public static SymbolAtom z129303 = SymbolTable.getSymbol("z129303");
        public static SymbolAtom z129305 = SymbolTable.getSymbol("z129305");
        public static SymbolAtom z129315 = SymbolTable.getSymbol("z129315");
        public static SymbolAtom z129327 = SymbolTable.getSymbol("z129327");
        public static SymbolAtom z129331 = SymbolTable.getSymbol("z129331");
        public static SymbolAtom z129333 = SymbolTable.getSymbol("z129333");
        public static SymbolAtom z129335 = SymbolTable.getSymbol("z129335");
        public static SymbolAtom z129345 = SymbolTable.getSymbol("z129345");
        public static SymbolAtom z129369 = SymbolTable.getSymbol("z129369");
    }
}
