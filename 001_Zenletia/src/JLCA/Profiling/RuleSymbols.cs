/*
 * Interns, once per field, the symbols that the profiler's rules bind and call. Most fields whose
 * text is the field's own name are the module's private helper names.
 * ProfilerInitializer.initialize binds twelve of them: m146, m148, m150, m152, m164, m208, m316,
 * z1139, z1221, z1225, z1293 and z1343. The remaining fields spell names that the runtime defines,
 * such as segment, string-append and format. Static initialisers run in textual order before the
 * class is first used, so these values are ready before initialize reads them.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.JLCA.Profiling {
    /// <summary>
    /// Interned symbols of this module's rules, each fetched once from SymbolTable when the class is
    /// first used.
    /// </summary>
    public class RuleSymbols {
        /// <summary>
        /// The field name and the symbol text differ here, as they do for every runtime name below,
        /// so searching for the text will not find the field.
        /// </summary>
        public static SymbolAtom m140 = SymbolTable.getSymbol("segment");
        public static SymbolAtom m144 = SymbolTable.getSymbol("m144");
        /// <summary>
        /// These four are bound by initialize: a file name (m146), the empty segment (m148) and the
        /// two ProfilerClock instances (m150 gives milliseconds, m152 gives the lap text).
        /// </summary>
        public static SymbolAtom m146 = SymbolTable.getSymbol("m146");
        public static SymbolAtom m148 = SymbolTable.getSymbol("m148");
        public static SymbolAtom m150 = SymbolTable.getSymbol("m150");
        public static SymbolAtom m152 = SymbolTable.getSymbol("m152");
        /// <summary>
        /// m156 and m310 both request "string-append". In the same way, m158, z1205 and z1309 all
        /// request "string", and z1261 and z1301 both request "write-debug". Renaming one of these
        /// targets means editing every field that requests it.
        /// </summary>
        public static SymbolAtom m156 = SymbolTable.getSymbol("string-append");
        public static SymbolAtom m158 = SymbolTable.getSymbol("string");
        public static SymbolAtom m160 = SymbolTable.getSymbol("-");
        public static SymbolAtom m164 = SymbolTable.getSymbol("m164");
        public static SymbolAtom m168 = SymbolTable.getSymbol("m168");
        public static SymbolAtom m192 = SymbolTable.getSymbol("m192");
        public static SymbolAtom m198 = SymbolTable.getSymbol("m198");
        public static SymbolAtom m204 = SymbolTable.getSymbol("string->number");
        public static SymbolAtom m208 = SymbolTable.getSymbol("m208");
        public static SymbolAtom m210 = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom m212 = SymbolTable.getSymbol("+");
        public static SymbolAtom m214 = SymbolTable.getSymbol("m214");
        public static SymbolAtom m218 = SymbolTable.getSymbol("m218");
        public static SymbolAtom m226 = SymbolTable.getSymbol("m226");
        public static SymbolAtom m234 = SymbolTable.getSymbol("m234");
        public static SymbolAtom m288 = SymbolTable.getSymbol("m288");
        public static SymbolAtom m290 = SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom m298 = SymbolTable.getSymbol("m298");
        public static SymbolAtom m300 = SymbolTable.getSymbol("segment-rest");
        public static SymbolAtom m310 = SymbolTable.getSymbol("string-append");
        public static SymbolAtom m316 = SymbolTable.getSymbol("m316");
        public static SymbolAtom m326 = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom m388 = SymbolTable.getSymbol("format");
        /// <summary>
        /// initialize binds z1139 to the segment (1 0 0 0 0). That is a new block's record: one
        /// call, then zero for Days, Hours, Minutes and Seconds.
        /// </summary>
        public static SymbolAtom z1139 = SymbolTable.getSymbol("z1139");
        public static SymbolAtom z1145 = SymbolTable.getSymbol("z1145");
        public static SymbolAtom z1149 = SymbolTable.getSymbol("z1149");
        public static SymbolAtom z1151 = SymbolTable.getSymbol("z1151");
        public static SymbolAtom z1155 = SymbolTable.getSymbol("z1155");
        public static SymbolAtom z1159 = SymbolTable.getSymbol("number->string");
        public static SymbolAtom z1195 = SymbolTable.getSymbol("z1195");
        public static SymbolAtom z1201 = SymbolTable.getSymbol("z1201");
        public static SymbolAtom z1205 = SymbolTable.getSymbol("string");
        public static SymbolAtom z1213 = SymbolTable.getSymbol("z1213");
        public static SymbolAtom z1217 = SymbolTable.getSymbol("z1217");
        public static SymbolAtom z1221 = SymbolTable.getSymbol("z1221");
        public static SymbolAtom z1225 = SymbolTable.getSymbol("z1225");
        /// <summary>
        /// finish-block adds a (%profile-lookup NAME TIME) entry to m148 when its second argument
        /// is true.
        /// </summary>
        public static SymbolAtom z1229 = SymbolTable.getSymbol("%profile-lookup");
        public static SymbolAtom z1233 = SymbolTable.getSymbol("z1233");
        public static SymbolAtom z1239 = SymbolTable.getSymbol("%profile-block");
        public static SymbolAtom z1241 = SymbolTable.getSymbol("z1241");
        public static SymbolAtom z1251 = SymbolTable.getSymbol("z1251");
        public static SymbolAtom z1261 = SymbolTable.getSymbol("write-debug");
        public static SymbolAtom z1263 = SymbolTable.getSymbol("segment-first");
        public static SymbolAtom z1269 = SymbolTable.getSymbol("z1269");
        public static SymbolAtom z1293 = SymbolTable.getSymbol("z1293");
        public static SymbolAtom z1299 = SymbolTable.getSymbol("z1299");
        public static SymbolAtom z1301 = SymbolTable.getSymbol("write-debug");
        public static SymbolAtom z1309 = SymbolTable.getSymbol("string");
        public static SymbolAtom z1311 = SymbolTable.getSymbol("z1311");
        public static SymbolAtom z1327 = SymbolTable.getSymbol("z1327");
        /// <summary>
        /// initialize binds z1343 to ProfileResultsClosure 1, which turns m316's results into the
        /// text that write-results writes.
        /// </summary>
        public static SymbolAtom z1343 = SymbolTable.getSymbol("z1343");
    }
}
