/*
 * Holds a fixed set of symbol atoms as public static fields, each fetched once from SymbolTable by
 * its text name when the class is first initialized. Other code can use these fields instead of
 * calling SymbolTable.getSymbol with a string each time. No initializer reads another field, so
 * their order carries no meaning.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.JLCA.Maps.MapComMsAf
{
    public class Symbols
    {
        /// <summary>
        /// Static field initializers run in the order written, all before the first access to any
        /// member of Symbols. The fields are not readonly, so an assignment anywhere would change
        /// the atom that every later reader sees.
        /// </summary>
        public static SymbolAtom P4 = SymbolTable.getSymbol("p4");
        public static SymbolAtom P3 = SymbolTable.getSymbol("p3");
        public static SymbolAtom Public = SymbolTable.getSymbol("%public");
        public static SymbolAtom P2 = SymbolTable.getSymbol("p2");
        public static SymbolAtom P1 = SymbolTable.getSymbol("p1");
        public static SymbolAtom B = SymbolTable.getSymbol("b");
        public static SymbolAtom A = SymbolTable.getSymbol("a");
        /// <summary>
        /// $dot, $call and $super are separate names from %dot and %call further down, and each
        /// string gets its own field.
        /// </summary>
        public static SymbolAtom DollarDot = SymbolTable.getSymbol("$dot");
        public static SymbolAtom DollarCall = SymbolTable.getSymbol("$call");
        /// <summary>
        /// The names that begin with &gt;&gt; (here and in NewMods, NewParams and OldParams) are
        /// looked up by their full text, prefix included.
        /// </summary>
        public static SymbolAtom NewDecl = SymbolTable.getSymbol(">>new-decl");
        public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
        public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
        public static SymbolAtom Variable = SymbolTable.getSymbol("%variable");
        public static SymbolAtom ByVal = SymbolTable.getSymbol("%byval");
        public static SymbolAtom Var = SymbolTable.getSymbol("%var");
        public static SymbolAtom Name = SymbolTable.getSymbol("name");
        public static SymbolAtom P6 = SymbolTable.getSymbol("p6");
        public static SymbolAtom Integer = SymbolTable.getSymbol("%integer");
        public static SymbolAtom DollarSuper = SymbolTable.getSymbol("$super");
        public static SymbolAtom ValInArray = SymbolTable.getSymbol("%valinarray");
        public static SymbolAtom P5 = SymbolTable.getSymbol("p5");
        public static SymbolAtom P9 = SymbolTable.getSymbol("p9");
        public static SymbolAtom Id = SymbolTable.getSymbol("%id");
        public static SymbolAtom P12 = SymbolTable.getSymbol("p12");
        public static SymbolAtom P13 = SymbolTable.getSymbol("p13");
        public static SymbolAtom P14 = SymbolTable.getSymbol("p14");
        public static SymbolAtom P15 = SymbolTable.getSymbol("p15");
        public static SymbolAtom Cast = SymbolTable.getSymbol("%cast");
        public static SymbolAtom NewMods = SymbolTable.getSymbol(">>new-mods");
        public static SymbolAtom Float = SymbolTable.getSymbol("%float");
        public static SymbolAtom P8 = SymbolTable.getSymbol("p8");
        public static SymbolAtom P11 = SymbolTable.getSymbol("p11");
        public static SymbolAtom P10 = SymbolTable.getSymbol("p10");
        public static SymbolAtom OutParam = SymbolTable.getSymbol("%out-param");
        public static SymbolAtom P7 = SymbolTable.getSymbol("p7");
        public static SymbolAtom NewParams = SymbolTable.getSymbol(">>new-params");
        public static SymbolAtom Param = SymbolTable.getSymbol("%param");
        public static SymbolAtom Dot = SymbolTable.getSymbol("%dot");
        public static SymbolAtom RefParam = SymbolTable.getSymbol("%ref-param");
        public static SymbolAtom ByRef = SymbolTable.getSymbol("%byref");
        public static SymbolAtom Arrow = SymbolTable.getSymbol("->");
        public static SymbolAtom Call = SymbolTable.getSymbol("%call");
        /// <summary>
        /// P has no number suffix, unlike P1 through P15, and is looked up by the single-letter
        /// name.
        /// </summary>
        public static SymbolAtom P = SymbolTable.getSymbol("p");
        public static SymbolAtom MapCast = SymbolTable.getSymbol("map-cast");
        public static SymbolAtom OldParams = SymbolTable.getSymbol(">>old-params");

        /// <summary>
        /// The constructor does nothing. Every member is static, so an instance holds no state and
        /// none is needed to reach the fields.
        /// </summary>
        public Symbols()
        {
        }
    }
}
